/*
 * Edits an object's skeleton (rig) and its slot resource together, both looked up lazily by
 * instance id from the parent's global source. The constructor wraps skeleton bones and container
 * slots in view models, wires the commands and tool menu, then runs SlotSync so each slot's bone
 * orientation matches the slot transform. Add, copy, delete and transform edit Skeleton and
 * SlotResource directly. RigSync then writes bone absolute transforms back into the slots whose
 * name hash matches. Raising Bones or Slots through the overridden OnPropertyChanged rebuilds the
 * wrapper lists from the resources, and structural edits also raise "ExtraModels" on the parent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using System.Windows.Input;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core;
using SolneNia.Data.Util;
using SolneNia.Shared.Common;
using SolneNia.Converters;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared.ViewModels.Objects
{
    public partial class ObjectRigViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Owning content; its GlobalSource supplies the rig and slot resources and its Window
        /// supplies dialogs, keyboard state and exception display.
        /// </summary>
        private BuyBuildSims4CustomContent parent;

        public BuyBuildSims4CustomContent Parent { get => parent; }


        /// <summary>
        /// Instance ids used by the lazy Skeleton and SlotResource getters to find their resources.
        /// </summary>
        private ulong _rigInstance;
        private ulong _slotInstance;
        /// <summary>
        /// Rebuilt from Skeleton whenever Bones is raised, so wrapper identity does not survive a
        /// refresh; compare by the underlying Bone instead.
        /// </summary>
        private ObservableCollection<ObjectBoneViewModel> _bones;
        private ObservableCollection<ObjectSlotViewModel> _slots;
        /// <summary>
        /// Cached resources; null until first read and cleared again by Dispose, which makes the
        /// next read look them up again.
        /// </summary>
        private SlotResource _slot;
        private RigResource _rig;
        private ICommand _copyBoneCommand;
        private ICommand _addBoneCommand;

        public ObservableCollection<MenuItemViewModel> Tools { get; } = new ObservableCollection<MenuItemViewModel>();

        
        // skeleton resource edit view model
        public ObjectRigViewModel(BuyBuildSims4CustomContent parent, ulong rig_instance, ulong slot_instance)
        {
            // parent and both instance ids must be set before Skeleton or SlotResource is first
            // read below, since the lazy getters depend on them.
            this.parent = parent;

            //
            // BIND POSE BONES
            //
            _rigInstance = rig_instance;
            _slotInstance = slot_instance;
            // Assigned to the field directly, so the Bones setter's notifications and IsChanged
            // are not triggered during construction.
            _bones = new ObservableCollection<ObjectBoneViewModel>(Skeleton.Bones.Select(x => new ObjectBoneViewModel(this, x)));

            //
            // CONTAINER SLOTS
            //
            Slots = new ObservableCollection<ObjectSlotViewModel>(
                SlotResource.ContainerSlots.Select(x => new ObjectSlotViewModel(this, x)));

            // The copy, transform and delete commands are only enabled while at least one bone is
            // selected.
            CopyBoneCommand = new GenericUserCommand(
                CanCopyBones,
                CopyCommandExecute
                );
            
            TransformBoneCommand = new GenericUserCommand(
                CanTransformBones,
                TransformBoneCommandExecute);

            DeleteBoneCommand = new GenericUserCommand(
                CanDeleteBones,
                ExecuteDeleteBones);

            // Adding a bone has no enable condition.
            AddBoneCommand = new GenericUserCommand(
                ExecuteAddBone);

            // Each entry runs a package command chosen by its type parameter under the shown menu
            // label.
            this.Tools = new ObservableCollection<MenuItemViewModel>
            {
                new PackageCommandMenuItemViewModel<RigSyncPackageCommand>("Recalculate Inverse Bind Pose Bones"),
                new PackageCommandMenuItemViewModel<UnrotateSlotCommand>("Clear all slot rotations"),
                new PackageCommandMenuItemViewModel<CountSlotsCommand>("Count Container Slots"),
                new PackageCommandMenuItemViewModel<RenumberRigAndSlotCommand>("Renumber Rig & Slot"),
                new PackageCommandMenuItemViewModel<RemoveDuplicateSlotCommand>("Remove Duplicate Slots"),
            };

            // Expects the clicked menu item as parameter and runs that item's command with the
            // item itself as argument; any other parameter is ignored.
            RunToolCommand = new GenericUserCommand((c) =>
            {
                if (c is MenuItemViewModel vm)
                    vm.Command.Execute(c);
            });

            // Runs last because it needs Slots built and reaches bones through each slot's Bone.
            SlotSync();
        }

        /// <summary>
        /// Only slots with a resolved bone are touched; the bone's orientation is set from the slot
        /// transform, expressed relative to the bone's parent when it has one.
        /// </summary>
        private void SlotSync()
        {
            // Synchronize slot to bone orientation
            foreach (var slot in Slots)
            {
                // do we have a bone?
                var bone = slot.Bone;
                if (bone != null)
                {

                    // slot transform maps from parent coordinate system to local space (slot space)
                    // It's the inverse of the object to world space transformation of this slot in this rig
                    // (if in fact this slot is attached to this rig(!)).
                    // Therefore slot.Transform*bone.Parent.AbsoluteTransform gives us the relative transform
                    // of this slot within the rig that was originally determined by the slot resource in the original rig.
                    // This can be decomposed into position/rotation/scale if needed (it's the same as a bone in a skeleton)

                    System.Numerics.Quaternion q = Quaternion.CreateFromRotationMatrix(
                        bone.Bone.Parent == null ?
                        slot.Slot.Transform
                        :
                        Matrix4x4.Multiply(slot.Slot.Transform, bone.Bone.Parent.AbsoluteTransform.Inverse())
                        );

                    System.Numerics.Quaternion bq = bone.Bone.Orientation;
                    // Writes only when the quaternions differ by more than 1e-5 in length, e.g.
                    // identical (0,0,0,1) values give 0 and skip the write. A sign-flipped
                    // quaternion describes the same rotation but differs by length 2, so it is
                    // still written.
                    if ((q - bq).Length() > 0.00001)
                    {
                        // This changes the rig resource itself, not just the view model.
                        bone.Bone.Orientation = q;
                    }
                }
            }
        }

        /// <summary>
        /// Carries the rig over to the slot resource: each slot whose bone is in the skeleton takes
        /// that bone's absolute transform. With refresh, the bone and slot lists are rebuilt so the
        /// views show the change.
        /// </summary>
        public void RigSync(bool update_slots, bool refresh = false)
        {
            // Slot transforms are overwritten only when update_slots is true; refresh alone just
            // rebuilds the lists.
            if (update_slots)
            {
                foreach (var slot in SlotResource.AllSlots())
                {
                    // Slots refer to bones by the 32-bit FNV hash of the bone name. The first bone
                    // whose name hashes to the slot's value wins, and a slot with no match keeps
                    // its transform.
                    var bone = Skeleton.Bones.FirstOrDefault(x => FNV.Hash32(x.Name) == slot.BoneNameHash);
                    if (bone != null)
                        slot.Transform = bone.AbsoluteTransform;
                }
            }

            // These go through the overridden OnPropertyChanged, which rebuilds both wrapper lists
            // from the resources before notifying.
            if (refresh)
            {
                OnPropertyChanged(nameof(Bones));
                OnPropertyChanged(nameof(Slots));
            }
        }

        /// <summary>
        /// Driven by each bone view model's Unsupported flag.
        /// </summary>
        public bool HasUnsupportedBones { get => Bones.Any(x => x.Unsupported); }
        
        /// <summary>
        /// With three bones and none unsupported this reads "Bones: 3 "; otherwise the limit note
        /// is appended.
        /// </summary>
        public string BoneStatus { get => $"Bones: {Bones.Count} " + (HasUnsupportedBones ? $" (EA does not officially support more than {RigResource.MAX_BONES} bones)" : ""); }

        public event PropertyChangedEventHandler BoneChanged;
        /// <summary>
        /// Relays a bone's property change to BoneChanged subscribers, keeping the bone as sender.
        /// </summary>
        internal void NotifyBoneChange(object sender, PropertyChangedEventArgs e)
        {
            BoneChanged?.Invoke(sender, e);
        }
        private void Bone_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            BoneChanged?.Invoke(sender, e);
        }

        public bool HasSelectedBones { get => SelectedBones.Any(); }
        public virtual bool CanCopyBones()
        {
            return HasSelectedBones;
        }

        public virtual bool CanTransformBones()
        {
            return HasSelectedBones;
        }

        public virtual bool CanDeleteBones()
        {
            return HasSelectedBones;
        }

        /// <summary>
        /// Before deleting, it remembers the bone after the last selected one so selection can move
        /// on. SelectedBones follows Bones order, so that bone is never itself selected; e.g. with
        /// A,B,C,D and B,C selected, D is kept.
        /// </summary>
        public virtual void ExecuteDeleteBones()
        {
            // Snapshot needed: SelectedBones is a lazy query over Bones, which is rebuilt during
            // the deletions.
            var sbs = SelectedBones.Select(x => x.Bone).ToArray();
            if (!sbs.Any()) return;
            var slb = SelectedBones.Last();
            int li = Bones.IndexOf(slb) + 1;
            ObjectBoneViewModel next = null;
            if (li < Bones.Count)
                next = Bones[li];
               


            foreach (var bone in sbs)
            {
                // delete
                Skeleton.Bones.Remove(bone);
                // Slots of every listed kind that refer to the deleted bone's name hash are
                // removed with it.
                uint hash = FNV.Hash32(bone.Name);
                SlotResource.ContainerSlots.RemoveAll(x => x.BoneNameHash == hash);
                SlotResource.ConeSlots.RemoveAll(x => x.BoneNameHash == hash);
                SlotResource.EffectSlots.RemoveAll(x => x.BoneNameHash == hash);
                SlotResource.RoutingSlots.RemoveAll(x => x.BoneNameHash == hash);
            }


            // re-sync
            try
            {
                // Pushes remaining bone transforms into slots and rebuilds the lists; a failure is
                // shown to the user and then rethrown to the caller.
                RigSync(true, true);
            }
            catch (Exception ex)
            {
                parent.Window.ShowException(ex);
                throw;
            }

            OnPropertyChanged(nameof(Slots));
            OnPropertyChanged(nameof(Bones));

            if (next != null)
            {
                // Bones holds new wrappers after the rebuild, so the remembered bone is found by
                // its underlying Bone.
                SelectedBone = Bones.FirstOrDefault(x => x.Bone == next.Bone);
            }
            // Tells the parent its extra models depend on the changed rig.
            Parent.OnPropertyChanged("ExtraModels");
        }
        public virtual void ExecuteAddBone()
        {
            // The new bone's parent is the bone named "transformbone" (any case), else the first
            // bone, else null on an empty skeleton.
            var bone = new Bone(Skeleton);
            bone.Parent = Skeleton.Bones.FirstOrDefault(x => x.Name.ToLower() == "transformbone") ?? Skeleton.Bones.FirstOrDefault();
            Skeleton.Bones.Add(bone);
            OnPropertyChanged(nameof(Slots));
            OnPropertyChanged(nameof(Bones));
            Parent.OnPropertyChanged("ExtraModels");
            // Located by underlying Bone because raising Bones above created fresh wrappers.
            SelectedBone = Bones.FirstOrDefault(x => x.Bone == bone);
        }

        /// <summary>
        /// Intercepts Bones and Slots to rebuild their wrapper collections from the resources
        /// before the base raises the event.
        /// </summary>
        public override void OnPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Bones):
                    _bones = new ObservableCollection<ObjectBoneViewModel>(Skeleton.Bones.Select(x => new ObjectBoneViewModel(this, x)));
                    OnPropertyChanged(nameof(HasUnsupportedBones));
                    OnPropertyChanged(nameof(BoneStatus));
                    break;
                case nameof(Slots):
                    // Unlike the constructor, this rebuild includes effect slots as well as
                    // container slots. Cast<Slot> lets Union combine the two lists, and Union
                    // drops items already present.
                    _slots = new ObservableCollection<ObjectSlotViewModel>(
                        SlotResource.ContainerSlots.Cast<Slot>().Union(SlotResource.EffectSlots).Select(x => new ObjectSlotViewModel(this, x)));
                    break;
            }
            
            base.OnPropertyChanged(propertyName);
        }

        public SlotResource SlotResource {
            get {
                // If no resource is found, an empty SlotResource is created and cached, so later
                // edits go to that new object.
                if (_slot == null)
                {
                    var res = parent.GlobalSource.Find(SlotResource.Type, _slotInstance);
                    _slot = res != null ? res.Data<SlotResource>() : new SlotResource();
                }
                return _slot; 
            }
            
            }
        public RigResource Skeleton { 
            get {
                // Same lazy lookup as SlotResource: a missing rig becomes a cached empty
                // RigResource.
                if (_rig == null)
                {
                    var res = parent.GlobalSource.Find(RigResource.Type, _rigInstance);
                    _rig = res != null ? res.Data<RigResource>() : new RigResource();
                }
                return _rig;
            }
        }

        public ObservableCollection<ObjectBoneViewModel> Bones
        {
            get => _bones;
            private set
            {
                if (Equals(_bones, value))
                {
                    return;
                }
                _bones = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HasUnsupportedBones));
                OnPropertyChanged(nameof(BoneStatus));
                OnPropertyChanged(nameof(SelectedBones));
                OnPropertyChanged(nameof(HasSelectedBones));
                OnPropertyChanged(nameof(SelectedBone));
                OnPropertyChanged(nameof(EditingBone));
                // Raising Bones goes through the override, which rebuilds _bones from Skeleton.
                OnPropertyChanged(nameof(Bones));
            }
        }
        public ObservableCollection<ObjectSlotViewModel> Slots
        {
            get => _slots;
            private set
            {
                if (Equals(_slots, value))
                {
                    return;
                }
                _slots = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Slots));
            }
        }

        /// <summary>
        /// Re-evaluated on every enumeration; yields null when Bones is null.
        /// </summary>
        public IEnumerable<ObjectBoneViewModel> SelectedBones { get => Bones?.Where(x => x.IsSelected); }
        /// <summary>
        /// The first selected bone in list order; setting a value selects only that bone, and
        /// setting null clears the whole selection.
        /// </summary>
        public ObjectBoneViewModel SelectedBone
        {
            get
            {
                if (SelectedBones.Count() > 0)
                    return SelectedBones.First();
                return null;
            }
            set
            {
                if (Equals(SelectedBone, value)) return;
                foreach (var b in Bones)
                    b.IsSelected = (b == value);
                OnPropertyChanged(nameof(SelectedBone));
                IsChanged = true;
                OnPropertyChanged(nameof(EditingBone));
            }
        }

        /// <summary>
        /// Asks every bone view model to refresh its preview.
        /// </summary>
        public void UpdatePreview()
        {
            foreach (var b in Bones)
            {
                b.RefreshPreview();
            }
        }

        public bool EditingBone { get => SelectedBone != null; }

        /// <summary>
        /// The command setters mark the view model changed and raise their own name when a
        /// different command is assigned.
        /// </summary>
        public ICommand CopyBoneCommand
        {
            get => _copyBoneCommand;
            set
            {
                if (Equals(_copyBoneCommand, value))
                {
                    return;
                }
                _copyBoneCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CopyBoneCommand));
            }
        }

        public ICommand AddBoneCommand
        {
            get => _addBoneCommand;
            set
            {
                if (Equals(_addBoneCommand, value))
                {
                    return;
                }
                _addBoneCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AddBoneCommand));
            }
        }

        public GenericUserCommand RunToolCommand { get; }

        private ICommand _deleteBoneCommand;

        public ICommand DeleteBoneCommand
        {
            get => _deleteBoneCommand;
            set
            {
                if (Equals(_deleteBoneCommand, value))
                {
                    return;
                }
                _deleteBoneCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DeleteBoneCommand));
            }
        }

        private ICommand _transformBoneCommand;
        public ICommand TransformBoneCommand
        {
            get => _transformBoneCommand;
            set
            {
                if (Equals(_transformBoneCommand, value))
                {
                    return;
                }
                _transformBoneCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(TransformBoneCommand));
            }
        }

        /// <summary>
        /// Returns the cached rig without loading it, so it is null until Skeleton has been read
        /// and again after Dispose.
        /// </summary>
        public RigResource RigResource { get => _rig; }

        protected void TransformBoneCommandExecute()
        {

            // Only a DialogResult of true continues; false or null cancels without changes.
            var tpd = Parent.Window.ShowTransformDialog();

            var dr = tpd.Window.DialogResult;
            if (dr != true)
                return;

            ProcessTransform(tpd);
        }

        /// <summary>
        /// "Offset" adds the entered values and "Move" replaces them, per axis; empty axes and
        /// other modes leave bones alone. E.g. X=2 with PosX=1 gives 3 for Offset and 1 for Move.
        /// </summary>
        public void ProcessTransform(ITransformDialog tpd)
        {
            // Snapshot so that position edits cannot disturb the selection being enumerated.
            foreach(var b in SelectedBones.ToArray())
            {
                var bone = b.Bone;
                switch (tpd.Mode)
                {
                    case "Offset":
                        if (tpd.PosX != null)
                        {
                            b.PositionX += tpd.PosX.GetValueOrDefault();

                        }


                        if (tpd.PosY != null)
                        {
                            b.PositionY += tpd.PosY.GetValueOrDefault();

                        }


                        if (tpd.PosZ != null)
                        {
                            b.PositionZ += tpd.PosZ.GetValueOrDefault();

                        }

                        break;
                    case "Move":
                        if (tpd.PosX != null)
                        {
                            b.PositionX = tpd.PosX.GetValueOrDefault();

                        }

                        if (tpd.PosY != null)
                        {
                            b.PositionY = tpd.PosY.GetValueOrDefault();

                        }

                        if (tpd.PosZ != null)
                        {
                            b.PositionZ = tpd.PosZ.GetValueOrDefault();

                        }
                        break;
                }
                    
            }

            // Afterwards the moved bones' absolute transforms are written to matching slots and
            // both lists rebuilt.
            RigSync(true, true);
        }

        protected void CopyCommandExecute()
        {



            ITransformDialog tpd = null;
            bool do_transform = false;
            // Holding Shift first asks for a transform; cancelling that dialog aborts the whole
            // copy.
            if (this.parent.Window.Keyboard.IsShiftPressed)
            {
                tpd = this.parent.Window.ShowTransformDialog();

                var dr = tpd.Window.DialogResult;
                if (dr == true)
                {
                    do_transform = true;
                }
                else
                {
                    return;
                }


            }


            var sbs = SelectedBones.ToArray();
            var new_bones = new List<Bone>();


        
            foreach (var b in sbs)
            {
                var nb = (Bone)b.Bone.Clone();
                // Copied deco slot bones get the next number within their size. E.g. existing
                // numbers 1 and 3 give 4, and because each copy joins Skeleton at the end of its
                // pass, a second copy in the same run gets 5.
                if (DecoBoneSlot.Is(b.Bone))
                {
                    var db = new DecoBoneSlot(nb);
                    var szg = Skeleton.Bones.Where(x => DecoBoneSlot.Is(x)).Select(x => new DecoBoneSlot(x)).Where(x => x.Size == db.Size).Max(x => x.Number);
                    db.Number = szg + 1;
                }

                // Effect slot bones are numbered the same way but across all effect bones
                // regardless of size.
                if (EffectBoneSlot.Is(b.Bone))
                {
                    var db = new EffectBoneSlot(nb);
                    var szg = Skeleton.Bones.Where(x => EffectBoneSlot.Is(x)).Select(x => new EffectBoneSlot(x)).Max(x => x.Number);
                    db.Number = szg + 1;
                }

                // The transform is applied to the clone's Bone properties directly, with the same
                // Offset/Move rules as ProcessTransform.
                if (do_transform)
                {
                    switch (tpd.Mode)
                    {
                        case "Offset":
                            if (tpd.PosX != null)
                            {
                                nb.PositionX += tpd.PosX.GetValueOrDefault();

                            }


                            if (tpd.PosY != null)
                            {
                                nb.PositionY += tpd.PosY.GetValueOrDefault();

                            }


                            if (tpd.PosZ != null)
                            {
                                nb.PositionZ += tpd.PosZ.GetValueOrDefault();

                            }

                            break;
                        case "Move":
                            if (tpd.PosX != null)
                            {
                                nb.PositionX = tpd.PosX.GetValueOrDefault();

                            }

                            if (tpd.PosY != null)
                            {
                                nb.PositionY = tpd.PosY.GetValueOrDefault();

                            }

                            if (tpd.PosZ != null)
                            {
                                nb.PositionZ = tpd.PosZ.GetValueOrDefault();

                            }
                            break;
                    }
                }
                    
                
                Skeleton.Bones.Add(nb);
                new_bones.Add(nb);
            }

            

            // Slots are rewritten only when a transform was applied; otherwise the lists are just
            // rebuilt.
            RigSync(do_transform, true);

            OnPropertyChanged(nameof(Slots));
            OnPropertyChanged(nameof(Bones));
            // Clears the old selection, then selects the new copies by matching their underlying
            // Bone in the rebuilt list.
            SelectedBone = null;
            Bones.Where(x => new_bones.Contains(x.Bone)).ToList().ForEach(x => x.IsSelected = true);
            Parent.OnPropertyChanged("ExtraModels");
        }

        /// <summary>
        /// Drops the cached resources and disposes the current bone wrappers.
        /// </summary>
        public void Dispose()
        {
            _rig = null;
            _slot = null;
            if (_bones != null)
            {
                foreach (var bone in _bones)
                {
                    bone.Dispose();
                }
            }
        }
    }
}
