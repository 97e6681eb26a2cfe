/*
 * Builds a rig's bone hierarchy fluently. Each builder is rooted at one bone. AddBone appends a
 * child bone to the rig's bone list and returns a builder for it. The optional callback gets that
 * builder, so nested calls create grandchildren. AddIKTarget also records a target slot for the
 * new bone in the shared slot resource.
 */
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.Util;
using System.Numerics;

namespace SolneNia.Data.IO.Animation
{
    public class RigBuilder
    {
        private readonly RigResource self;
        private readonly SlotResource slot;
        private readonly Bone boneRoot;

        public RigBuilder(RigResource rig, SlotResource slot, Bone parent)
        {
            self = rig;
            this.slot = slot;
            boneRoot = parent;
        }

        public Bone Bone => boneRoot;

        public RigBuilder AddBone(string name, uint? flags = null, Vector3? position = null, Quaternion? orientation = null, Action<RigBuilder> children = null)
        {
            // Every '#' becomes one more than the rig's FindId result for the name. For example,
            // if FindId returns 2, "arm_#" becomes "arm_3".
            if (name.Contains("#"))
            {
                int id = FindId(name);
                id++;

                name = name.Replace("#", id.ToString());
            }
            Bone bone = new(self) { Name = name };

            if (boneRoot != null)
            {
                bone.Parent = boneRoot;
            }
            if (flags != null)
            {
                bone.Flags = (uint)flags;
            }
            if (position != null)
            {
                bone.Position = (Vector3)position;
            }
            if (orientation != null)
            {
                bone.Orientation = (Quaternion)orientation;
            }
            // The bone is added before its children are built, so parents come before children in
            // the rig's list.
            self.Bones.Add(bone);
            RigBuilder r = new(self, slot, bone);

            children?.Invoke(r);
            return r;
        }

        public int FindId(string name)
        {
            return self.FindId(name);
        }

        internal RigBuilder AddIKTarget(string name, uint? flags = null, Vector3? position = null, Quaternion? orientation = null, Action<RigBuilder> children = null)
        {
            return AddBone(name, flags, position, orientation, (r) =>
            {
                // This runs once the bone has its parent and transform, and before its children,
                // so the slot takes the bone's absolute transform and a hash of its name.
                slot.TargetSlots.Add(new TargetSlot()
                {
                    BoneNameHash = FNV.Hash32(r.boneRoot.Name),
                    NameHash = FNV.Hash32(r.boneRoot.Name),
                    Transform = r.boneRoot.AbsoluteTransform
                });

                children?.Invoke(r);
            });
        }
    }
}
