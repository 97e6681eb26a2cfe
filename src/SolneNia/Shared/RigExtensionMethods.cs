/*
 * Pairs a rig and a slot resource that share one instance, and copies a bone and all of its
 * descendants from one rig into another under a chosen parent.
 */
using SolneNia.Data;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild.Slots;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared
{
    public struct RigSlotPair
    {
        public RigSlotPair(RigResource r, SlotResource s)
        {
            this.Rig = r;
            this.Slot = s;
        }

        public RigResource Rig { get; set; }
        public SlotResource Slot { get; set; }

        public static RigSlotPair Create(IResourceProvider source, ulong instance)
        {
            // Both resources are looked up with the same instance number.
            return new RigSlotPair(source.Find(RigResource.Type, instance).Data<RigResource>(), source.Find(SlotResource.Type, instance).Data<SlotResource>());
        }
    }

    public class RigUtil
    {
        public static void TransferBone(RigSlotPair srcRig, RigSlotPair dstRig, Bone srcRoot, Bone dstParent)
        {
            // The copy, not srcRoot, is attached to the destination, and later children are
            // parented to it.
            var tgtBone = (Bone)srcRoot.Clone();
            tgtBone.Parent = dstParent;
            dstRig.Rig.Bones.Add(tgtBone);
            // Depth first: each bone is added before its children, so parents come earlier in the
            // destination's Bones list.
            foreach (var bone in FindChildren(srcRig.Rig, srcRoot))
            {
                TransferBone(srcRig, dstRig, bone, tgtBone);
            }
        }

        public static Bone FindBone(RigResource rig, string bone)
        {
            // First throws InvalidOperationException when no bone has that name.
            return rig.Bones.First(x => x.Name == bone);
        }

        public static IEnumerable<Bone> FindChildren(RigResource rig, Bone bone)
        {
            // Scans every bone on each call and compares Parent with ==; the result is evaluated
            // lazily.
            return rig.Bones.Where(x => x.Parent == bone);
        }
    }
}
