/*
 * Finds bathtub-tagged catalog objects in a package, resolves the rig and slot resources named by
 * each one's object definition, and makes sure every such rig has subroots 1 and 2 cloned from
 * subroot 0. ProcessResources collects distinct rig/slot pairs, and ProcessBathtub passes each rig
 * to EnsureSubroot twice. EnsureSubroot creates or adjusts a subroot, then the recursive
 * ProcessChildBone copies subroot 0's bone tree beneath it. HandleBoneSlot adds target slots for
 * copied bones whose source name contains "_IKTarget". One needs_modification flag is passed by
 * ref through every step and is set when a bone, slot or orientation is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.Logging;

namespace SolneNia.UI.Cheats.Batch
{
    public class FixIslandLivingBathtubs : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_FixIslandAdventuresBathtubs";
        /// <summary>
        /// Only object catalog resources are handed to ProcessResources.
        /// </summary>
        public override IEnumerable<uint> ResourceTypes { get; } = new[] { ObjectCatalogResource.Type };

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            // The query is lazy, so each catalog is only fetched once the later queries enumerate
            // it.
            var object_cats =
                from r in resource_handles
                let cat = p.FetchResource<ObjectCatalogResource>(r)
                where cat.Common.HasTag(TagValue.Func_Bathtub)
                select cat;

            // Catalogs are deduplicated by PrototypeId, keeping the first of each. Zip pairs rig
            // and slot keys by position and stops at the shorter list. Rig keys with Type 0 are
            // skipped, and a pair is kept only when both keys exist in this package.
            var catalog_defs =
                from cat in object_cats.GroupBy(x => x.PrototypeId).Select(x => x.First())
                let object_def_handle = p.FindByTypeAndInstance(ObjectDefinitionResource.Type, cat.Key.Instance).FirstOrDefault()
                where object_def_handle != null
                let object_def = p.FetchResource<ObjectDefinitionResource>(object_def_handle)
                from rig_slot_key in object_def.Rig.Zip(object_def.Slot, (x, y) => new IResourceKey[] { x, y })
                where rig_slot_key[0].Type != 0
                let rig_handle = p.FindKey(rig_slot_key[0])
                let slot_handle = p.FindKey(rig_slot_key[1])
                where rig_handle != null && slot_handle != null
                select Tuple.Create(rig_handle, slot_handle);


            // Distinct drops repeated handle pairs shared by several definitions; ToArray runs the
            // whole pipeline once, so each rig and slot is fetched here.
            var rig_slot = (
                    from a in catalog_defs.Distinct()
                    let rig_handle = a.Item1
                    let slot_handle = a.Item2
                    select Tuple.Create(p.FetchResource<RigResource>(rig_handle), p.FetchResource<SlotResource>(slot_handle))
                ).ToArray();

            needs_modification = false;
            ProcessBathtub(p.Filename, ref needs_modification, rig_slot);
        }

        private static void ProcessBathtub(string package_name, ref bool needs_modification, Tuple<RigResource, SlotResource>[] rig_slot)
        {
            foreach (var data in rig_slot)
            {
                RigResource rig = data.Item1;
                SlotResource slot = data.Item2;

                // Subroot 0 is the template for the other subroots; a rig without it is logged and
                // left unchanged.
                Bone base_subroot = rig.Bones.FirstOrDefault(x => x.Name == "b__subroot__0");
                if (base_subroot == null)
                    BRADATOLog.Instance.Log(LogLevel.Error, "Unable to find subroot 0 on " + package_name);
                else
                {
                    // Subroot 1 sits 0.01 below subroot 0 on Y and subroot 2 sits 0.01 above it.
                    EnsureSubroot(rig.Bones, base_subroot, 1, -0.01f, slot, ref needs_modification);
                    EnsureSubroot(rig.Bones, base_subroot, 2, 0.01f, slot, ref needs_modification);
                }
            }
        }

        private static void EnsureSubroot(IList<Bone> bones, Bone base_subroot, int i, float offset, SlotResource slot,
            ref bool needs_modification)
        {
            string subroot_name = $"b__subroot__{i}";
            var subroot = bones.FirstOrDefault(x => x.Name == subroot_name);
            if (subroot == null)
            {
                // A new subroot is a copy of subroot 0 whose Opposite is itself, already moved by
                // the offset.
                subroot = (Bone)base_subroot.Clone();
                subroot.Name = $"b__subroot__{i}";
                subroot.Opposite = subroot;
                subroot.PositionY += offset;
                bones.Add(subroot);

                needs_modification = true;
            }

            // An existing subroot that is still level with subroot 0 is moved too: with base Y
            // 0.5, subroot 1 at 0.5 becomes 0.49.
            if (Math.Abs(subroot.PositionY - base_subroot.PositionY) < 0.001)
                subroot.PositionY += offset;

            if (subroot.Orientation == Quaternion.Identity)
            {
                // An identity orientation is replaced by a rotation of minus 90 degrees about Y.
                subroot.Orientation = new Quaternion(0f, -0.707106829F, 0f, 0.707106829F);
                needs_modification = true;
            }

            // Only the direct children of subroot 0 are flipped; deeper descendants get false in
            // ProcessChildBone.
            bool flipped_xy = true;
            // ToArray snapshots the children because the recursion adds bones to the same list.
            foreach (var bone in bones.Where(x => x.Parent == base_subroot).ToArray())
                ProcessChildBone(bones, i, offset, subroot, flipped_xy, bone, slot, ref needs_modification);
        }

        private static void ProcessChildBone(IList<Bone> bones, int i, float offset, Bone new_parent, bool flip_xy, Bone source_bone, SlotResource slot, 
            ref bool needs_modification)
        {
            // The copy's name replaces the last "_0": with i = 1, "_FX_water_0" becomes
            // "_FX_water_1".
            int indexof_0 = source_bone.Name.LastIndexOf("_0", StringComparison.Ordinal);

            if (indexof_0 < 0)
            {
                BRADATOLog.Instance.Log(LogLevel.Debug, $"Skipping bone {source_bone.Name}. Unable to determine subroot index");
                return;
            }

            string dest_bone_name = source_bone.Name.Substring(0, indexof_0) + "_" + i;

            // An existing copy is reused, so a second run adds no duplicate bones.
            var dest_bone = bones.FirstOrDefault(x => x.Name == dest_bone_name);
            if (dest_bone == null)
            {
                dest_bone = (Bone)source_bone.Clone();
                dest_bone.Parent = new_parent;
                dest_bone.Name = dest_bone_name;
                bones.Add(dest_bone);
                
                // Offset Y, then swap X and Y: X 0.2, Y 0.3, offset 0.01 gives X 0.31, Y 0.2.
                if (flip_xy)
                {
                    dest_bone.PositionY += offset;
                    (dest_bone.PositionX, dest_bone.PositionY) = (dest_bone.PositionY, dest_bone.PositionX);
                }

                needs_modification = true;
            }

            // The slot check runs for reused bones as well as new ones.
            HandleBoneSlot(source_bone, "_IKTarget", slot.TargetSlots, ref needs_modification, dest_bone_name, dest_bone);

            // Only identity orientations change: "_FX_water_i" turns 180 degrees about Z, names
            // containing "waterPlane" stay identity, all others turn 90 degrees about Y.
            if (dest_bone.Orientation == Quaternion.Identity)
            {
                if (dest_bone.Name == $"_FX_water_{i}")
                {
                    dest_bone.Orientation = new Quaternion(0, 0, 1, 0);
                    needs_modification = true;
                }
                else
                    if (!dest_bone.Name.Contains("waterPlane"))
                    {
                        dest_bone.Orientation = new Quaternion(0f, 0.707106829F, 0f, 0.707106829F);
                        needs_modification = true;
                    }
            }

            // Descendants are copied under the new bone, mirroring the source tree.
            foreach (var bone in bones.Where(b => b.Parent == source_bone).ToArray())
                ProcessChildBone(bones, i, offset, dest_bone, false, bone, slot, ref needs_modification);
        }

        /// <summary>
        /// A new slot is added only when the source name contains the prefix and no slot already
        /// has the destination name. Both hashes use the 32-bit FNV hash of that name, and the
        /// transform is the copy's absolute transform.
        /// </summary>
        private static void HandleBoneSlot<TSlot>(Bone source_bone, string prefix, IList<TSlot> slots, ref bool needs_modification,
            string dest_bone_name, Bone dest_bone) where TSlot : Slot, new()
        {
            if (source_bone.Name.Contains(prefix))
            {
                var ik_target_dest = slots.FirstOrDefault(x => x.Name == dest_bone_name);
                if (ik_target_dest == null)
                {
                    ik_target_dest = new TSlot
                    {
                        BoneNameHash = FNV.Hash32(dest_bone_name),
                        NameHash = FNV.Hash32(dest_bone_name),
                        Transform = dest_bone.AbsoluteTransform
                    };

                    slots.Add(ik_target_dest);
                    needs_modification = true;
                }
            }
        }
    }
}
