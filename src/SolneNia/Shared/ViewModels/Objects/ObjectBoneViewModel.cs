using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.Util;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Objects
{
    /// <summary>
    /// A view-model for a 3D Object bone
    /// </summary>
    public class ObjectBoneViewModel : ViewModelBase, IDisposable
    {
        private ObjectRigViewModel rig;

        /// <summary>
        /// The bone associated with this bone-view-model
        /// </summary> 
        private Bone bone;

        /// <summary>
        /// Whether or not this bone is selected in the user interface
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Renders a preview of the bone
        /// </summary>
        ISlotRenderer _preview;

        public ISlotRenderer Preview
        {
            get => _preview;
            private set
            {
                // This skips IsChanged and the notification when the same renderer is assigned
                // again.
                if (Equals(_preview, value))
                    return;

                _preview = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Preview));
            }
        }

        public ObjectBoneViewModel(ObjectRigViewModel rig, Bone bone)
        {
            this.rig = rig;
            this.bone = bone;

            // The renderer must exist before RefreshPreview runs, because RefreshPreview does
            // nothing when Preview is null.
            Preview = PreviewRenderers.Slot?.Invoke();
            RefreshPreview();
        }



        /// <summary>
        /// IndexOf is zero-based, so adding 1 gives this bone's position in the list. A bone is
        /// unsupported when its position passes RigResource.MAX_BONES. For example, the bone at
        /// index MAX_BONES is at position MAX_BONES + 1, which is over the limit. A view-model not
        /// in Bones gives -1 + 1 = 0, so it is never flagged.
        /// </summary>
        public bool Unsupported => Rig.Bones.IndexOf(this) + 1 > RigResource.MAX_BONES;

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            // Any change to a name, transform or parent resyncs the rig's slots first, then
            // redraws the rig preview, then tells the rig which property changed. Rotation setters
            // raise several of these names for one edit, so the sync can run more than once per
            // change.
            if (propertyName == nameof(PositionX) || propertyName == nameof(PositionY) || propertyName == nameof(PositionZ) ||
                propertyName == nameof(EulerX) || propertyName == nameof(EulerY) || propertyName == nameof(EulerZ) ||
                propertyName == nameof(QuaternionX) || propertyName == nameof(QuaternionY) || propertyName == nameof(QuaternionZ) || propertyName == nameof(QuaternionW) ||
                propertyName == nameof(Name) || propertyName == nameof(Parent) || propertyName == nameof(ScaleX) || propertyName == nameof(ScaleY) || propertyName == nameof(ScaleZ))
            {
                UpdateSlots();
                Rig.UpdatePreview();
                Rig.NotifyBoneChange(this, new PropertyChangedEventArgs(propertyName));
            }
        }



        #region Preview Commands


        public void RefreshPreview()
        {
            // Preview is null after Dispose, so refreshing at that point is a no-op.
            if (Preview != null)
                Preview.UpdatePreview(this);
        }

        #endregion


        #region Binding Properties


        /// <summary>
        /// The name of the bone
        /// </summary>
        public string Name
        {
            get => bone.Name;
            set
            {
                // Names are compared ordinally, so a change in letter case counts as a rename.
                if (string.Equals(Name, value, StringComparison.Ordinal))
                    return;

                bone.Name = value;
                OnPropertyChanged(nameof(Name));
                OnPropertyChanged(nameof(DisplayText));
                IsChanged = true;
            }
        }

        /// <summary>
        /// THe Z position of the bone
        /// </summary>
        public float PositionZ
        {
            get => bone.PositionZ;
            set
            {
                // Position values use exact float equality, so any change in value, however small,
                // is propagated.
                if (PositionZ == value)
                    return;

                bone.PositionZ = value;
                OnPropertyChanged(nameof(PositionZ));
                OnPropertyChanged(nameof(DisplayText));
                IsChanged = true;
            }
        }

        /// <summary>
        /// THe Y position of the bone
        /// </summary>
        public float PositionY
        {
            get => bone.PositionY;
            set
            {
                if (PositionY == value)
                    return;

                bone.PositionY = value;
                OnPropertyChanged(nameof(PositionY));
                OnPropertyChanged(nameof(DisplayText));
                IsChanged = true;
            }
        }

        /// <summary>
        /// The X position of the bone
        /// </summary>
        public float PositionX
        {
            get => bone.PositionX;
            set
            {
                if (PositionX == value)
                    return;

                bone.PositionX = value;
                OnPropertyChanged(nameof(PositionX));
                OnPropertyChanged(nameof(DisplayText));
                IsChanged = true;
            }
        }

        /// <summary>
        /// Sets the euler angle of the bone
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        private void SetEuler(float? x = null, float? y = null, float? z = null)
        {
            // Euler angles are not stored. They are derived from the quaternion, only the supplied
            // components are replaced, and the result is converted back. Every Euler getter
            // recomputes from the orientation, so a value read back can differ slightly from the
            // value that was set.
            var euler = new EulerAngle(bone.Orientation);
            if (x != null) euler.X = x.Value;
            if (y != null) euler.Y = y.Value;
            if (z != null) euler.Z = z.Value;

            var quat = euler.ToQuaternion();
            bone.Orientation = quat;

            OnRotationChanged();
        }

        /// <summary>
        /// The Euler X angle of the bone
        /// </summary>
        public float EulerX
        {
            get => new EulerAngle(bone.Orientation).X;
            set
            {
                // The comparison uses the angle recomputed from the quaternion, not the last value
                // the user typed.
                if (EulerX == value) return;
                SetEuler(x: value);
                IsChanged = true;
                OnPropertyChanged(nameof(EulerX));
            }
        }

        /// <summary>
        /// The Euler Z angle of the bone
        /// </summary>
        public float EulerZ
        {
            get => new EulerAngle(bone.Orientation).Y;
            set
            {
                if (EulerZ == value) return;
                SetEuler(y: value);
                IsChanged = true;
                OnPropertyChanged(nameof(EulerZ));
            }
        }

        /// <summary>
        /// The Euler Y angle of the bone
        /// </summary>
        public float EulerY
        {
            get => new EulerAngle(bone.Orientation).Z;
            set
            {
                if (EulerY == value) return;
                SetEuler(z: value);
                IsChanged = true;
                OnPropertyChanged(nameof(EulerY));
            }
        }

        private void SetQuaternion(float? x = null, float? y = null, float? z = null, float? w = null)
        {
            // Only the supplied components are overwritten. The rest keep their current values,
            // and no normalisation is applied here.
            var quat = bone.Orientation;
            if (x != null) quat.X = x.Value;
            if (y != null) quat.Y = y.Value;
            if (z != null) quat.Z = z.Value;
            if (w != null) quat.W = w.Value;

            // The modified copy must be written back for the bone to see the change.
            bone.Orientation = quat;

            OnRotationChanged();
        }
        private void OnScaleChanged()
        {
            OnPropertyChanged(nameof(ScaleX));
            OnPropertyChanged(nameof(ScaleY));
            OnPropertyChanged(nameof(ScaleZ));
        }

        private void OnRotationChanged()
        {
            OnPropertyChanged(nameof(Orientation));
            OnPropertyChanged(nameof(QuaternionX));
            OnPropertyChanged(nameof(QuaternionY));
            OnPropertyChanged(nameof(QuaternionZ));
            OnPropertyChanged(nameof(QuaternionW));
            OnPropertyChanged(nameof(EulerX));
            OnPropertyChanged(nameof(EulerY));
            OnPropertyChanged(nameof(EulerZ));
        }

        /// <summary>
        /// The quaternion's X component of the bone's orientation
        /// </summary>
        public float QuaternionX
        {
            get => bone.Orientation.X;
            set
            {
                if (QuaternionX == value) return;
                SetQuaternion(x: value);
                IsChanged = true;
                OnPropertyChanged(nameof(QuaternionX));
            }
        }

        /// <summary>
        /// The quaternion's Y component of the bone's orientation
        /// </summary>
        public float QuaternionY
        {
            get => bone.Orientation.Y;
            set
            {
                if (QuaternionY == value) return;
                SetQuaternion(y: value);
                IsChanged = true;
                OnPropertyChanged(nameof(QuaternionY));
            }
        }

        /// <summary>
        /// The quaternion's Z component of the bone's orientation
        /// </summary>
        public float QuaternionZ
        {
            get => bone.Orientation.Z;
            set
            {
                if (QuaternionZ == value) return;
                SetQuaternion(z: value);
                IsChanged = true;
                OnPropertyChanged(nameof(QuaternionZ));
            }
        }

        /// <summary>
        /// The quaternion's W component of the bone's orientation
        /// </summary>
        public float QuaternionW
        {
            get => bone.Orientation.W;
            set
            {
                if (QuaternionW == value) return;
                SetQuaternion(w: value);
                IsChanged = true;
                OnPropertyChanged(nameof(QuaternionW));
            }
        }

        public IEnumerable<BoneRotationMode> RotationModes
        {
            get
            {
                // A new array is built on each read. The order here is the order the modes are
                // offered in.
                return new[] { BoneRotationMode.Euler, BoneRotationMode.Quaternion };
            }
        }

        /// <summary>
        /// Whether or not euler angles are being used for the bone's orientation
        /// </summary>
        public bool EulerMode
        {
            get => RotationMode == BoneRotationMode.Euler;
            set
            {
                // This only returns early when the requested state already holds.
                if (EulerMode == value) return;
                RotationMode = BoneRotationMode.Euler;
                OnPropertyChanged(nameof(EulerMode));
                OnPropertyChanged(nameof(QuaternionMode));
                IsChanged = true;
            }
        }

        /// <summary>
        /// Whether or not quaternions are being used for the bone's orientation
        /// </summary>
        public bool QuaternionMode
        {
            get => RotationMode == BoneRotationMode.Quaternion;
            set
            {
                if (QuaternionMode == value) return;
                RotationMode = BoneRotationMode.Quaternion;
                OnPropertyChanged(nameof(EulerMode));
                OnPropertyChanged(nameof(QuaternionMode));
                IsChanged = true;
            }
        }

        /// <summary>
        /// Whether or not the bone's orientation is encapsulated in an euler or quaternion
        /// </summary>
        public BoneRotationMode RotationMode
        {
            // The mode is read from the application-wide settings rather than from this bone. It
            // is therefore shared by every bone view-model and persists between sessions.
            get => Settings.Default.BoneRotationMode;

            set
            {
                if (RotationMode == value) return;

                var settings = Settings.Default;

                // Settings are saved only when the stored value actually differs.
                if (settings.BoneRotationMode != value)
                {
                    settings.BoneRotationMode = value;
                    settings.Save();
                }

                IsChanged = true;
                OnPropertyChanged(nameof(EulerMode));
                OnPropertyChanged(nameof(QuaternionMode));
                OnPropertyChanged(nameof(RotationMode));
            }
        }

        /// <summary>
        /// Sets the bone's scaling
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        private void SetScale(float? x = null, float? y = null, float? z = null)
        {
            // The modified copy is written back below so the bone receives the new scale.
            var scale = bone.Scale;

            if (x != null) scale.X = x.Value;
            if (y != null) scale.Y = y.Value;
            if (z != null) scale.Z = z.Value;

            bone.Scale = scale;

            OnRotationChanged();
        }

        /// <summary>
        /// The X scaling of the bone
        /// </summary>
        public float ScaleX
        {
            get => bone.Scale.X;
            set
            {
                if (ScaleX == value) return;
                SetScale(x: value);
                IsChanged = true;
                OnPropertyChanged(nameof(ScaleX));
            }
        }

        /// <summary>
        /// The Y scaling of the bone
        /// </summary>
        public float ScaleY
        {
            get => bone.Scale.Y;
            set
            {
                if (ScaleY == value) return;
                SetScale(y: value);
                IsChanged = true;
                OnPropertyChanged(nameof(ScaleY));
            }
        }

        /// <summary>
        /// the Z scaling of the bone
        /// </summary>
        public float ScaleZ
        {
            get => bone.Scale.Z;
            set
            {
                if (ScaleZ == value) return;
                SetScale(z: value);
                IsChanged = true;
                OnPropertyChanged(nameof(ScaleZ));
            }
        }

        /// <summary>
        /// The parent bone of this bone or the none bone if the rig has no parent bone for this bone
        /// </summary>
        public ObjectBoneViewModel Parent
        {
            // The parent is found by reference equality against the rig's bones. When no
            // view-model matches, including when the bone has no parent, the shared NoneBone is
            // returned.
            get => Rig.Bones.FirstOrDefault(x => x.Bone == Bone.Parent) ?? NoneBone;
            set
            {
                if (Parent != value)
                {
                    // The parent is stored as an index into the skeleton's bone list, not as a
                    // reference.
                    Bone.ParentIndex = Rig.Skeleton.Bones.IndexOf(value.Bone);
                    OnPropertyChanged(nameof(Parent));
                    // Changing the parent changes the ancestry, so the candidate list must be
                    // recomputed.
                    OnPropertyChanged(nameof(ParentCandidates));
                }
                IsChanged = true;
            }
        }

        ObjectBoneViewModel none_bone;

        /// <summary>
        /// A mock bone for the none bone option
        /// </summary>
        public ObjectBoneViewModel NoneBone
        {
            get
            {
                // Created lazily, once per bone view-model. It wraps a mock bone named "None" and
                // has its own preview renderer.
                if (none_bone == null)
                {
                    var none_mock = new Bone(Rig.Skeleton);
                    none_mock.Name = "None";
                    none_bone = new ObjectBoneViewModel(Rig, none_mock);
                }

                return none_bone;
            }
        }

        /// <summary>
        /// A collection of bones that are candidates for the selected bone's parent,
        /// this excludes the selected bone and its descendant bones
        /// </summary>
        public IEnumerable<ObjectBoneViewModel> ParentCandidates
        {
            get
            {
                // NoneBone always comes first so the user can clear the parent.
                var bones = new List<ObjectBoneViewModel>() { NoneBone };
                foreach (var bone in rig.Bones)
                {
                    // A bone cannot be its own parent.
                    if (bone == this) continue;
                    // Descendants are excluded because choosing one would create a cycle in the
                    // hierarchy.
                    if (bone.bone.Ancestors.Any(x => x == this.bone)) continue;
                    else bones.Add(bone);
                }

                return bones;
            }
        }

        /// <summary>
        /// Syncs the rig resources with all the bones in the rig
        /// </summary>
        public void UpdateSlots()
        {
            // This resyncs the whole rig, not just this bone.
            rig.RigSync(true, true);
        }

        /// <summary>
        /// The bone held by this view-model
        /// </summary>
        public Bone Bone => bone;

        /// <summary>
        /// Gets or sets whether or not this bone is selected in the user interface
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value) return;

                _isSelected = value;
                IsChanged = true;

                // The preview is redrawn because selection affects how the bone is rendered.
                RefreshPreview();

                OnPropertyChanged(nameof(IsSelected));
                // These rig properties are derived from bone selection, so they must be re-raised
                // whenever any bone's selection changes.
                rig.OnPropertyChanged(nameof(ObjectRigViewModel.SelectedBones));
                rig.OnPropertyChanged(nameof(ObjectRigViewModel.SelectedBone));
                rig.OnPropertyChanged(nameof(ObjectRigViewModel.EditingBone));
            }
        }

        /// <summary>
        /// A slot matches when its BoneNameHash equals the 32-bit FNV hash of the current bone
        /// name. Effect and container slots are searched together, and the first match wins. Each
        /// read builds a new ObjectSlotViewModel, or returns null when no slot matches. Renaming a
        /// bone changes which slot it finds.
        /// </summary>
        public ObjectSlotViewModel Slot => Rig.SlotResource.EffectSlots.Cast<SolneNia.Data.IO.BuyBuild.Slots.Slot>().Union(Rig.SlotResource.ContainerSlots)
                                                .Where(x => x.BoneNameHash == FNV.Hash32(bone.Name)).Select(x => new ObjectSlotViewModel(Rig, x)).FirstOrDefault();

        /// <summary>
        /// The rig view-model holding this bone-view-model
        /// </summary>
        public ObjectRigViewModel Rig => rig;

        /// <summary>
        /// Gets the bone's text representation
        /// </summary>
        public string DisplayText => bone?.ToString();

        /// <summary>
        /// Gets the bone's name
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null once disposed.
            return bone?.Name;
        }


        #endregion


        #region Destructor

        /// <summary>
        /// Releases the bone in this view-model from the view-model
        /// </summary>
        public void Dispose()
        {
            // Disposed is derived from bone being null. After this point, members that dereference
            // the bone or the rig will fail.
            bone = null;
            rig = null;
            none_bone = null;

            if (Preview != null)
            {
                // The renderer is released before the reference is cleared, so it is disposed
                // exactly once.
                Preview.Dispose();
                Preview = null;
            }
        }

        /// <summary>
        /// Whether or not this bone-view-model was disposed
        /// </summary>
        public bool Disposed => bone == null;

        #endregion
    }
}
