/*
 * Edits shower rigs in a package by adding bones, and slot entries for some of them, where the rig
 * lacks them. ProcessResources finds object catalogs tagged as showers, follows each to its object
 * definition, and pairs every rig resource it references with the matching slot resource.
 * ProcessShower then checks each pair by bone name and adds the b__subroot__2 and b__subroot__3
 * subtrees, plus a b__subroot__1 subtree when the rig has a _bind_curtain_0 bone. Each addition
 * sets needs_modification.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.UI.Cheats.Batch;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace SolneNia.Shared
{
    public class FixShowerWoohooSlots : BatchResourceEditorOld
    {
        /// <summary>
        /// These bone names are looked up with exact string equality. For new FX and IK bones, the
        /// same string is also hashed with FNV.Hash32 for the slot entry's NameHash and
        /// BoneNameHash.
        /// </summary>
        private const string b__ROOT__ = "b__ROOT__";
        private const string b__subroot__1 = "b__subroot__1";
        private const string b__subroot__2 = "b__subroot__2";
        private const string b__subroot__3 = "b__subroot__3";
        private const string _bind_curtain_0 = "_bind_curtain_0";
        private const string _FX_woohoo_2 = "_FX_woohoo_2";
        private const string _FX_woohoo_3 = "_FX_woohoo_3";
        private const string _IKTarget_1 = "_IKTarget_1";
        private const string _FX_repair_1 = "_FX_repair_1";
        private const string _bind_water_1 = "_bind_water_1";
        private const string _FX_waterPlane_1 = "_FX_waterPlane_1";
        private const string _FX_water_attract_1 = "_FX_water_attract_1";
        private const string _FX_water_1 = "_FX_water_1";
        public override string TitleText => "BatchFix_FixDiscoverUniversityShowerWoohooSlots";
        public override IEnumerable<uint> ResourceTypes => new [] { ObjectCatalogResource.Type };
        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            // Only the first catalog per PrototypeId is kept. The definition is looked up by the
            // catalog key's instance. Rig and Slot keys are paired by index, and Zip stops at the
            // shorter array. Pairs whose rig key has Type 0, or whose keys are not both found, are
            // dropped. Distinct removes rig/slot pairs repeated across definitions, so each rig is
            // edited once per call.
            var rigs = resource_handles
                .Select(r => (r, p.FetchResource<ObjectCatalogResource>(r)))
                .Where(a => a.Item2.Common.HasTag(TagValue.Func_Shower, TagValue.Func_ShowerTub, TagValue.BuyCatPA_Shower))
                .Select(a => a.Item2)
                .GroupBy(x => x.PrototypeId)
                .Select(x => x.First())
                .Select(object_cats => (object_cats, p.FindByTypeAndInstance(ObjectDefinitionResource.Type, object_cats.Key.Instance).FirstOrDefault()))
                .Where(a => a.Item2 != null)
                .Select(a => (a, p.FetchResource<ObjectDefinitionResource>(a.Item2)))
                .SelectMany(a => a.Item2.Rig.Zip(a.Item2.Slot, (x, y) => (x, y)), (a, rig_slot_key) => (a, rig_slot_key))
                .Where(a => a.rig_slot_key.x.Type != 0)
                .Select(a => (a, p.FindKey(a.rig_slot_key.x)))
                .Select(a => (a, p.FindKey(a.a.rig_slot_key.y)))
                .Where(a => a.a.Item2 != null && a.Item2 != null)
                .Select(a => Tuple.Create(a.a.Item2, a.Item2))
                .Distinct()
                .Select(x => new RigSlotPair(p.FetchResource<RigResource>(x.Item1), p.FetchResource<SlotResource>(x.Item2))).ToArray();
            // This stays false when no pair is found, or when every checked bone already exists.
            needs_modification = false;
            if (rigs.Any())
            {
                ProcessShower(p.Filename, ref needs_modification, rigs);
            }
        }
        private void ProcessShower(string filename, ref bool needs_modification, RigSlotPair[] rigs)
        {
            foreach (RigSlotPair rig in rigs)
            {
                // If the rig has no b__ROOT__ bone, root is null and the new subroots get a null
                // Parent.
                var root = FindBone(rig, b__ROOT__);
                var has_J_shaped_curtain = HasBone(rig, _bind_curtain_0);
                float add_x = 0;
                // For curtain rigs, subroots 2 and 3 are also placed at x = -0.5 instead of 0.
                if (has_J_shaped_curtain)
                {
                    add_x = -1f / 2;
                    // Only b__subroot__1 is checked, so its six child bones are added together or
                    // not at all. A second run skips them once the subroot exists.
                    if (!HasBone(rig, b__subroot__1))
                    {
                        needs_modification = true;
                        // (0, -0.7071068, 0, 0.7071068) turns -90° about Y. The children below
                        // mostly use +90°, which turns them back relative to the root.
                        var sub_root = CreateSubroot(rig, root, b__subroot__1, new Vector3(-1.0f / 2, 0, 0.01f), new Quaternion(0, -0.7071068f, 0, 0.7071068f));
                        _ = AddIKSlot(rig, sub_root, _IKTarget_1, new Vector3(-0.01f, 0.166000f, 0), new Quaternion(0, 0.70710677f, 0, 0.70710677f));
                        _ = AddFXSlot(rig, sub_root, _FX_repair_1, new Vector3(0.034731f, 0.700982f, 0.399994f), new Quaternion(0f, 0.70710677f, 0, 0.70710677f));
                        var bind_water_1 = AddBindSlot(rig, sub_root, _bind_water_1, new Vector3(-0.010f, 0.100000f, -0.445f), new Quaternion(0f, 0.70710677f, 0f, 0.70710677f));
                        // This bone is parented to the bind bone, so its offset of 0.085371 is
                        // measured from _bind_water_1 rather than from the subroot.
                        _ = AddFXSlot(rig, bind_water_1, _FX_waterPlane_1, new Vector3(0.085371f, 0, 0), default(Quaternion));
                        var water_attract_1 = AddFXSlot(rig, sub_root, _FX_water_attract_1, new Vector3(-0.010f, 0.19f, 0.15f), new Quaternion(0, 0.70710677f, 0, 0.70710677f));
                        // (0, 0, 1, 0) is a 180° turn about Z.
                        _ = AddFXSlot(rig, water_attract_1, _FX_water_1, new Vector3(0, 0.399308f, 0), new Quaternion(0, 0, 1, 0));
                    }
                }
                // Subroots 2 and 3 are checked one by one, so a rig with only one of them gains
                // the other. Their Y turns are mirrored: w = 0.9558443 gives about 2·acos(0.956) ≈
                // 34° each way. Each child slot turns back by nearly the same angle.
                if (!HasBone(rig, b__subroot__2))
                {
                    needs_modification = true;
                    var sub_root = CreateSubroot(rig, root, b__subroot__2, new Vector3(add_x, 0, 0f), new Quaternion(0, -0.29387358f, 0, 0.9558443f));
                    _ = AddFXSlot(rig, sub_root, _FX_woohoo_2, default(Vector3), new Quaternion(0, 0.29237172f, 0, 0.9563048f));
                }
                if (!HasBone(rig, b__subroot__3))
                {
                    needs_modification = true;
                    var sub_root = CreateSubroot(rig, root, b__subroot__3, new Vector3(add_x, 0, 0f), new Quaternion(0, 0.29387358f, 0, 0.9558443f));
                    _ = AddFXSlot(rig, sub_root, _FX_woohoo_3, default(Vector3), new Quaternion(0, -0.29237172f, 0, 0.9563048f));
                }
            }
        }
        /// <summary>
        /// A subroot is added to the rig only and gets no slot entry. Its Flags value differs from
        /// the 0x913C used for slot bones.
        /// </summary>
        private static Bone CreateSubroot(RigSlotPair rig, Bone root, string name, Vector3 pos, Quaternion orientation)
        {
            var subroot = new Bone(rig.Rig)
            {
                Name = name,
                Position = pos,
                Orientation = orientation,
                Flags = 0x20u,
                Parent = root
            };
            rig.Rig.Bones.Add(subroot);
            return subroot;
        }
        /// <summary>
        /// The bone is added to the rig before the slot is built. The slot's Transform is read from
        /// that bone's AbsoluteTransform once its Parent, Position and Orientation are set.
        /// </summary>
        private static Bone AddFXSlot(RigSlotPair rig, Bone parent, string name, Vector3 pos, Quaternion orientation)
        {
            var bone = new Bone(rig.Rig)
            {
                Name = name,
                Parent = parent,
                Position = pos,
                Orientation = orientation,
                Flags = 0x913Cu
            };
            rig.Rig.Bones.Add(bone);
            var fx = new EffectSlot()
            {
                BoneNameHash = FNV.Hash32(name),
                NameHash = FNV.Hash32(name),
                Transform = bone.AbsoluteTransform,
            };
            rig.Slot.EffectSlots.Add(fx);
            return bone;
        }
        /// <summary>
        /// This matches AddFXSlot except that the entry goes to TargetSlots.
        /// </summary>
        private static Bone AddIKSlot(RigSlotPair rig, Bone parent, string name, Vector3 pos, Quaternion orientation)
        {
            var bone = new Bone(rig.Rig)
            {
                Name = name,
                Parent = parent,
                Position = pos,
                Orientation = orientation,
                Flags = 0x913Cu
            };
            rig.Rig.Bones.Add(bone);
            var fx = new TargetSlot()
            {
                BoneNameHash = FNV.Hash32(name),
                NameHash = FNV.Hash32(name),
                Transform = bone.AbsoluteTransform,
            };
            rig.Slot.TargetSlots.Add(fx);
            return bone;
        }
        /// <summary>
        /// A bind bone gets no slot entry. Here it serves as the parent for _FX_waterPlane_1.
        /// </summary>
        private static Bone AddBindSlot(RigSlotPair rig, Bone parent, string name, Vector3 pos, Quaternion orientation)
        {
            var bone = new Bone(rig.Rig)
            {
                Name = name,
                Parent = parent,
                Position = pos,
                Orientation = orientation,
                Flags = 0x913Cu
            };
            rig.Rig.Bones.Add(bone);
            return bone;
        }
        private static bool HasBone(RigSlotPair rig, string bone)
            => FindBone(rig, bone) != null;
        /// <summary>
        /// This returns the first bone whose Name equals the given string, case-sensitively, or
        /// null when there is none.
        /// </summary>
        private static Bone FindBone(RigSlotPair rig, string bone)
            => rig.Rig.Bones.FirstOrDefault(x => x.Name == bone);
    }
}
