/*
 * Represents one bone of a RigResource skeleton: its local position, orientation and scale, a
 * parent link that places it in a hierarchy, an opposite-bone link, and a name that is also
 * exposed as a hex hash. Every setter returns early when the value is unchanged; otherwise it sets
 * IsChanged and raises PropertyChanged for the property and for the computed properties that
 * depend on it. Parent and opposite are held as references. ParentIndex, OppositeIndex and
 * Children are derived from the owning skeleton's Bones list, so they need Skeleton set.
 * AbsoluteTransform walks the parent chain, composing each level's LocalTransform.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using System.Text.Json.Serialization;
using static SolneNia.Data.IO.Core.Geometry.Sims4GeometryIOExt;

namespace SolneNia.Data.IO.Animation
{
    public class Bone : ViewModelBase, IBoneSlot, ICloneable
    {
        /// <summary>
        /// A new bone is its own opposite until one is assigned. Identity orientation, unit scale
        /// and the default zero position make LocalTransform the identity matrix. The flags start
        /// at a fixed bit pattern that Flags exposes unchanged.
        /// </summary>
        public Bone(RigResource skeleton)
        {
            opposite = this;
            name = string.Empty;
            this.skeleton = skeleton;
            flags = 0x913C;
            orientation = Quaternion.Identity;
            scale = new Vector3(1, 1, 1);
        }

        private RigResource skeleton;

        [Browsable(false)]
        [JsonIgnore]
        public RigResource Skeleton
        {
            get { return skeleton; }
            set
            {
                if (object.Equals(skeleton, value)) { return; }
                skeleton = value;
                IsChanged = true;
                // The index and child properties are computed from skeleton.Bones, so they are
                // re-announced whenever the skeleton is swapped.
                OnPropertyChanged("ParentIndex");
                OnPropertyChanged("OppositeIndex");
                OnPropertyChanged("Children");
                OnPropertyChanged("Skeleton");
            }
        }

        private Vector3 position;
        public Vector3 Position
        {
            get { return position; }
            set
            {
                if (position == value) { return; }
                position = value;
                IsChanged = true;
                // LocalTransform and AbsoluteTransform have no backing fields and are recomputed
                // from position, orientation and scale, so bindings are told to re-read them.
                OnPropertyChanged("LocalTransform");
                OnPropertyChanged("AbsoluteTransform");
                OnPropertyChanged("Position");
            }
        }

        private Quaternion orientation;
        public Quaternion Orientation
        {
            get { return orientation; }
            set
            {
                if (orientation == value) { return; }
                orientation = value;
                IsChanged = true;
                OnPropertyChanged("LocalTransform");
                OnPropertyChanged("AbsoluteTransform");
                OnPropertyChanged("Orientation");
            }
        }

        private Vector3 scale;
        public Vector3 Scale
        {
            get { return scale; }
            set
            {
                if (scale == value) { return; }
                scale = value;
                IsChanged = true;
                OnPropertyChanged("LocalTransform");
                OnPropertyChanged("AbsoluteTransform");
                OnPropertyChanged("Scale");
            }
        }

        #region coordinates

        /// <summary>
        /// The coordinate properties show the stored position with Y and Z swapped and the shown Y
        /// negated: a stored (1, 2, 3) reads as X 1, Y -3, Z 2, and setting PositionY to 5 stores Z
        /// as -5.
        /// </summary>
        public float PositionX
        {
            get
            {
                return position.X;
            }
            set
            {
                if (PositionX == value) { return; }
                // position is a struct field, so assigning one component changes it in place; the
                // Position notification tells bindings the whole vector moved.
                position.X = value;
                OnPropertyChanged("Position");
                IsChanged = true;
                OnPropertyChanged("PositionX");
            }
        }

        public float PositionY
        {
            get
            {
                return -position.Z;
            }
            set
            {
                if (PositionY == value) { return; }
                position.Z = -value;
                OnPropertyChanged("Position");
                IsChanged = true;
                OnPropertyChanged("PositionY");
            }
        }

        public float PositionZ
        {
            get
            {
                return position.Y;
            }
            set
            {
                if (PositionZ == value) { return; }
                position.Y = value;
                OnPropertyChanged("Position");
                IsChanged = true;
                OnPropertyChanged("PositionZ");
            }
        }
        #endregion



        private uint flags;
        public uint Flags
        {
            get { return flags; }
            set
            {
                if (flags == value) { return; }
                flags = value;
                IsChanged = true;
                OnPropertyChanged("Flags");
            }
        }

        public Matrix4x4 LocalTransform
        {
            get
            {
                // System.Numerics uses row vectors, so this product applies rotation first, then
                // scale, then translation to a point.
                Matrix4x4 rotaionCorrection = Matrix4x4.CreateFromQuaternion(Orientation);
                Matrix4x4 scaleCorrection = Matrix4x4.CreateScale(Scale);
                Matrix4x4 translationCorrection = Matrix4x4.CreateTranslation(Position);
                return rotaionCorrection * scaleCorrection * translationCorrection;
            }
        }

        public Matrix4x4 AbsoluteTransform
        {
            get
            {
                Matrix4x4 transform = LocalTransform;
                // A root bone's absolute transform is its local one. Otherwise the local transform
                // is followed by the parent's, recursively up to the root, which requires the
                // parent links to end at a bone with no parent.
                if (parent != null)
                {
                    transform = transform * parent.AbsoluteTransform;
                }
                return transform;
            }
        }

        private Bone parent;

        [Browsable(false)]
        [JsonIgnore]
        public Bone Parent
        {
            get { return parent; }
            set
            {
                if (object.Equals(parent, value)) { return; }
                parent = value;
                IsChanged = true;
                OnPropertyChanged("AbsoluteTransform");
                OnPropertyChanged("Ancestors");
                OnPropertyChanged("ParentIndex");
                OnPropertyChanged("Children");
                OnPropertyChanged("Parent");
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public IEnumerable<Bone> Ancestors
        {
            get
            {
                var list = new List<Bone>();
                // Collects ancestors nearest first, ending at the root; a root bone yields an
                // empty list.
                for (Bone node = this; node.Parent != null; node = node.Parent)
                {
                    list.Add(node.Parent);
                }
                return list;
            }
        }

        public int ParentIndex
        {
            // IndexOf gives -1 when parent is null or not in the skeleton's list, and skeleton
            // must be non-null.
            get { return skeleton.Bones.IndexOf(parent); }
            set
            {
                if (ParentIndex == value) { return; }
                // Any index outside 0 to Count-1, including -1, detaches the bone from its parent.
                if (value < skeleton.Bones.Count() && value >= 0)
                {
                    parent = skeleton.Bones[value];
                }
                else
                {
                    parent = null;
                }
                IsChanged = true;
                OnPropertyChanged("ParentIndex");
            }
        }

        private Bone opposite;
        [Browsable(false)]
        [JsonIgnore]
        public Bone Opposite
        {
            get { return opposite; }
            set
            {
                if (object.Equals(opposite, value)) { return; }
                opposite = value;
                IsChanged = true;
                OnPropertyChanged("OppositeIndex");
                OnPropertyChanged("Opposite");
            }
        }

        public int OppositeIndex
        {
            // Also -1 when no opposite is set or it is not in the skeleton.
            get { return skeleton.Bones.IndexOf(opposite); }
            set
            {
                if (OppositeIndex == value) { return; }
                if (value < skeleton.Bones.Count && value >= 0)
                {
                    opposite = skeleton.Bones[value];
                }
                else
                {
                    opposite = null;
                }
                IsChanged = true;
                OnPropertyChanged("OppositeIndex");
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public IEnumerable<Bone> Children
        {
            get
            {
                // Re-evaluated on each enumeration by scanning every bone in the skeleton for a
                // reference-equal parent, so the result follows later parent changes.
                return skeleton.Bones.Where(x => x.parent == this);
            }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set
            {
                // Ordinal comparison, so a change only in letter case counts as a new name.
                if (string.Equals(name, value, StringComparison.Ordinal)) { return; }
                name = value;
                IsChanged = true;
                OnPropertyChanged("NameHash");
                OnPropertyChanged("Name");
                // The new name goes to the static RigResource.AddBone; BonePose turns a hash back
                // into a name through the static RigResource.LookupBone.
                RigResource.AddBone(value);
            }
        }

        public string NameHash
        {
            // Hash of the name as eight uppercase hexadecimal digits, zero padded, so it changes
            // whenever Name does.
            get { return FNV.Hash32(name).ToString("X8"); }
            set
            {
                if (string.Equals(name, value, StringComparison.Ordinal)) { return; }

                IsChanged = true;
                OnPropertyChanged("NameHash");
            }
        }

        public override string ToString()
        {
            // Uses the displayed axes and invariant culture with three decimals, giving text like
            // "Root: Position: [1.000,-3.000,2.000]".
            string[] coordinates = { PositionX.ToString("F3", System.Globalization.CultureInfo.InvariantCulture), PositionY.ToString("F3", System.Globalization.CultureInfo.InvariantCulture), PositionZ.ToString("F3", System.Globalization.CultureInfo.InvariantCulture) };

            return string.Format("{0}: Position: [{1}]", Name, string.Join(",", coordinates));
        }

        public object Clone()
        {
            // The copy shares the skeleton and points at the same parent and opposite bones rather
            // than copies of them; setting Name here also calls RigResource.AddBone again. The
            // clone is not inserted into the skeleton's Bones list.
            return new Bone(skeleton)
            {
                Name = Name,
                Opposite = Opposite,
                Parent = Parent,
                Orientation = Orientation,
                Position = Position,
                Flags = Flags,
                Scale = Scale,
            };
        }
    }
}
