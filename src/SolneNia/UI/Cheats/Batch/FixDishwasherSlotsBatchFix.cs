/*
 * Adds an embedded-appliance bone and container slot to counter objects. Object definitions whose
 * lowercased tuning starts with "object_counter" are selected, and their rig and slot references
 * are resolved in the package. Each object then goes to ProcessIsle when the tuning starts with
 * "object_counterisle", or to ProcessCounter otherwise. Both helpers add the bone only to rigs
 * that have the appliance-surface bone and no "_ctnm_applianceEmbedded_" bone, and add the slot
 * only where a surface slot exists and no embedded slot does, so a second run adds nothing. The
 * helpers only ever set the shared flag to true, so a change in any object marks the batch as
 * modified.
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
using SolneNia.Data.Util;

namespace SolneNia.UI.Cheats.Batch
{
    public class FixDishwasherSlotsBatchFix : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_DishwashersForAllCheatCode";
        public override IEnumerable<uint> ResourceTypes => new[] { ObjectDefinitionResource.Type };

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            // Definitions with a null Tuning are dropped before ToLower is called on it.
            var to_process = resource_handles.Select(r => new { r, obj = p.FetchResource<ObjectDefinitionResource>(r) })
                .Where(a => a.obj.Tuning != null && a.obj.Tuning.ToLower().StartsWith("object_counter")).Select(a => a.obj);

            // Any() only serves as an early exit; the flag is reset straight after, so it ends
            // true only if a helper actually adds a bone or slot.
            needs_modification = to_process.Any();
            if (needs_modification)
            {
                needs_modification = false;
                foreach (var obj_def in to_process)
                {
                    // References that FindKey cannot resolve in this package are dropped, so rigs
                    // or slots that live outside it are left untouched.
                    var rigs = obj_def.Rig.Select(rig_reference => new { rig_reference, handle = p.FindKey(rig_reference) })
                        .Where(a => a.handle != null).Select(a => p.FetchResource<RigResource>(a.handle)).ToArray();
                    var slots = obj_def.Slot.Select(slot_reference => new { slot_reference, handle = p.FindKey(slot_reference) })
                        .Where(a => a.handle != null).Select(a => p.FetchResource<SlotResource>(a.handle)).ToArray();

                    // "object_counterisle" also starts with "object_counter", so this more
                    // specific test must be checked first; every other counter falls to
                    // ProcessCounter.
                    if (obj_def.Tuning.ToLower().StartsWith("object_counterisle"))
                        ProcessIsle(ref needs_modification, rigs, slots);
                    else
                        ProcessCounter(ref needs_modification, rigs, slots);
                }
            }
        }

        /// <summary>
        /// Isle variant: the new bone and slot sit at z = -0.254 and are turned half a turn about
        /// the Y axis. The bone is appended to the end of the bone list.
        /// </summary>
        private static void ProcessIsle(ref bool needs_modification, RigResource[] rigs, SlotResource[] slots)
        {
            foreach (var rig in rigs)
            {
                // The surface bone is found by comparing FNV hashes of bone names, not the names
                // themselves.
                var applianceSurfaceBone = rig.Bones.FirstOrDefault(x => FNV.Hash32(x.Name) == FNV.Hash32("_ctnm_applianceSurface_2_"));
                var transformBone = rig.Bones.FirstOrDefault(x => x.Name.ToLower() == "transformbone");
                // The embedded-bone check compares names exactly and case-sensitively, unlike the
                // case-insensitive lookup of "transformbone" above.
                if (applianceSurfaceBone is { } && rig.Bones.All(x => x.Name != "_ctnm_applianceEmbedded_"))
                {
                    // Quaternion (0, 1, 0, 0) in x, y, z, w order is a 180-degree rotation about
                    // Y, which matches the slot transform built below.
                    var applianceEmbeddedBone = new Bone(rig)
                    {
                        Position = new Vector3(0, 0, -0.254f),
                        Orientation = new Quaternion(0, 1.0f, 0.0f, 0),
                        Scale = new Vector3(1, 1, 1),
                        Flags = 37180,
                        Name = "_ctnm_applianceEmbedded_"
                    };
                    rig.Bones.Add(applianceEmbeddedBone);
                    applianceEmbeddedBone.Opposite = applianceEmbeddedBone;
                    // transformBone is null when the rig has no bone named "transformbone" in any
                    // casing, and Parent is then set to null.
                    applianceEmbeddedBone.Parent = transformBone;
                    needs_modification = true;
                }
            }

            foreach (var slotContainer in slots)
            {
                // Slots are only added to containers that already hold a surface slot.
                var slot = slotContainer.ContainerSlots.FirstOrDefault(x => x.BoneNameHash == FNV.Hash32("_ctnm_applianceSurface_2_"));
                if (slot != null)
                {
                    if (slotContainer.ContainerSlots.All(x => x.BoneNameHash != FNV.Hash32("_ctnm_applianceEmbedded_")))
                    {
                        var newEmbeddedSlot = new ContainerSlot
                        {
                            SlotTypeSetName = SlotTypeSets.slotSet_ApplianceEmbedded,
                            SlotDirectionLocked = 1,
                            LegacyHash = 0x8B435A87,
                            NameHash = 0xDB0CABA7,
                            BoneNameHash = 0xDB0CABA7,
                            Transform = new Matrix4x4(-1, 0, 0, 0, 0, 1, 0, 0, 0, 0, -1, 0, 0, 0, -0.254f, 1),
                            Offset = new SlotOffset
                            {
                                Position = new Vector3(0, 0, 0),
                                Rotation = new Vector3(0, 0, 0)
                            }
                        };

                        slotContainer.ContainerSlots.Add(newEmbeddedSlot);
                        needs_modification = true;
                    }
                }
            }
        }

        /// <summary>
        /// Counter variant: the embedded bone and slot use zero offset and identity rotation. Each
        /// is inserted directly after its surface counterpart instead of being appended.
        /// </summary>
        private static void ProcessCounter(ref bool needs_modification, RigResource[] rigs, SlotResource[] slots)
        {
            const uint APPLIANCE_SURFACE_HASH = 0x391F61DE;
            const uint APPLIANCE_EMBEDDED_HASH = 0xDB0CABA7;
            foreach (var rig in rigs)
            {
                var applianceSurfaceBone = rig.Bones.FirstOrDefault(x => FNV.Hash32(x.Name) == APPLIANCE_SURFACE_HASH);
                var transformBone = rig.Bones.FirstOrDefault(x => x.Name.ToLower() == "transformbone");
                if (applianceSurfaceBone is { } && rig.Bones.All(x => x.Name != "_ctnm_applianceEmbedded_"))
                {
                    var applianceEmbeddedBone = new Bone(rig)
                    {
                        Position = new Vector3(0, 0, 0),
                        Orientation = new Quaternion(0, 0, 0, 1),
                        Scale = new Vector3(1, 1, 1),
                        Flags = 37180,
                        Name = "_ctnm_applianceEmbedded_"
                    };
                    // IndexOf + 1 places the new bone right after the surface bone. For example,
                    // with the surface bone at index 3 the new bone goes to index 4, and the later
                    // bones shift up by one.
                    rig.Bones.Insert(rig.Bones.IndexOf(applianceSurfaceBone) + 1, applianceEmbeddedBone);
                    applianceEmbeddedBone.Opposite = applianceEmbeddedBone;
                    applianceEmbeddedBone.Parent = transformBone;
                    needs_modification = true;
                }
            }

            foreach (var slotContainer in slots)
            {
                var slot = slotContainer.ContainerSlots.FirstOrDefault(x => x.BoneNameHash == APPLIANCE_SURFACE_HASH);
                if (slot != null)
                {
                    if (slotContainer.ContainerSlots.All(x => x.BoneNameHash != APPLIANCE_EMBEDDED_HASH))
                    {
                        var newEmbeddedSlot = new ContainerSlot
                        {
                            SlotTypeSetName = SlotTypeSets.slotSet_ApplianceEmbedded,
                            SlotDirectionLocked = 1,
                            LegacyHash = 0x8B435A87,
                            NameHash = APPLIANCE_EMBEDDED_HASH,
                            BoneNameHash = APPLIANCE_EMBEDDED_HASH,
                            Transform = Matrix4x4.Identity,
                            Offset = new SlotOffset
                            {
                                Position = new Vector3(0, 0, 0),
                                Rotation = new Vector3(0, 0, 0)
                            }
                        };

                        // The same placement applies to slots: the embedded slot follows the
                        // surface slot it was found with.
                        slotContainer.ContainerSlots.Insert(slotContainer.ContainerSlots.IndexOf(slot) + 1, newEmbeddedSlot);
                        needs_modification = true;
                    }
                }
            }
        }
    }
}
