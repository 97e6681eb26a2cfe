/*
 * Repairs dining chair and dining table objects in a package. Catalog resources carrying either
 * dining tag are grouped by prototype id, and each group is handled as one object. Chairs get a
 * missing function tag. For tables, each rig gets a placemat bone and slot for every
 * individual-seat bone that lacks one, and booth subroot and seat bones with matching container
 * slots, chosen by the long or short table tag. Every fix that changes something sets
 * needs_modification, and every rig edit is followed by RigSync(true, true).
 */
using SolneNia.Data;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Objects;
using SolneNia.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace SolneNia.UI.Cheats.Batch
{
    public class FixRestaurantDiningItems : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_FixRestaurantDiningItems";

        /// <summary>
        /// Only object catalog resources are passed in; the matching object definition is looked up
        /// separately through the package.
        /// </summary>
        public override IEnumerable<uint> ResourceTypes => new[] { ObjectCatalogResource.Type };

        /// <summary>
        /// A seat bone's suffix is kept when its prefix is swapped, so "_ctnm_sitIndividual_3" maps
        /// to "_ctnm_placemat_3" and "_ctnm_sitShared_3".
        /// </summary>
        private const string _ctnm_placemat_ = "_ctnm_placemat_";
        private const string _ctnm_sitIndividual_ = "_ctnm_sitIndividual_";
        private const string _ctnm_sitShared_ = "_ctnm_sitShared_";

        private const string _ctnm_boothCorner_ = "_ctnm_boothCorner_";
        private const string _ctnm_booth_ = "_ctnm_booth_";

        public override void ProcessResources(Data.IO.Package.IDBPFResourcePointer[] resource_handles, Data.IO.Package.IDBPFPackage p, out bool needs_modification)
        {
            // The query is lazy: the resources are fetched and filtered only when GroupBy
            // enumerates it on the next loop, and the handle is dropped after filtering.
            var objs = resource_handles.Select(r => new { Handle = r, Resource = p.FetchResource<ObjectCatalogResource>(r) })
                .Where(a => a.Resource.Common.HasTag(Data.IO.Tags.TagValue.BuyCatSS_DiningChair) || a.Resource.Common.HasTag(Data.IO.Tags.TagValue.BuyCatSS_DiningTable))
                .Select(a => a.Resource);

            var pkgprv = new PackageResourceProvider(p);
            // Starts false, and every fix below only ever sets it to true, so it ends up reporting
            // whether any group changed.
            needs_modification = false;

            // The first resource of each prototype group decides which fix groups run; the chair
            // fix then checks every member's tags one by one.
            foreach (var obj_proto in objs.GroupBy(x => x.PrototypeId))
            {
                var first = obj_proto.First();
                ProcessPackagePrototype(p, ref needs_modification, pkgprv, first, obj_proto);
            }
        }

        private void ProcessPackagePrototype(Data.IO.Package.IDBPFPackage p, ref bool needs_modification, PackageResourceProvider pkgprv, ObjectCatalogResource first, IGrouping<ulong, ObjectCatalogResource> obj_proto)
        {
            // The definition is keyed by the first resource's group and instance, and def stays
            // null when the package has no such resource.
            var def_r = pkgprv.Find(new Data.IO.Core.ResourceKey(Data.IO.BuyBuild.ObjectDefinitionResource.Type, first.Key.Group, first.Key.Instance));
            var def = def_r?.Data<ObjectDefinitionResource>();

            if (first.Common.HasTag(Data.IO.Tags.TagValue.BuyCatSS_DiningChair))
            {
                // Fix Group 1: Chair has missing tag
                foreach (var objcat_ in obj_proto)
                {
                    if (objcat_.Common.HasTag(Data.IO.Tags.TagValue.BuyCatSS_DiningChair) && !objcat_.Common.HasTag(Data.IO.Tags.TagValue.Func_DiningChair))
                    {
                        objcat_.Common.Tags.Add(new Data.IO.Tags.TagEntry(Data.IO.Tags.TagValue.Func_DiningChair));
                        needs_modification = true;
                    }
                }
            }

            if (first.Common.HasTag(Data.IO.Tags.TagValue.BuyCatSS_DiningTable))
            {
                // A table without a definition in this package gets neither the placemat nor the
                // booth fix; the chair fix above has already run by this point.
                if (def == null)
                    return;

                var ocvm = new ObjectCustomContentViewModel(null, AppModel.Instance.GlobalFiles, p, first.PrototypeId);
                foreach (var orvm in ocvm.Rigs)
                {
                    // Fix Group 2: Missing Placemat Bone from Individual Seat
                    foreach (var bone in orvm.Bones.ToArray())
                    {
                        if (bone.Name.StartsWith(_ctnm_sitIndividual_))
                        {
                            var placemat_name = bone.Name.Replace(_ctnm_sitIndividual_, _ctnm_placemat_);
                            var shared_name = bone.Name.Replace(_ctnm_sitIndividual_, _ctnm_sitShared_);

                            var placemat = orvm.Bones.FirstOrDefault(x => x.Name == placemat_name);

                            if (placemat == null)
                            {
                                // Missing Placemat Bone -- add one!
                                var new_bone = CopyBone(bone, placemat_name);
                                // The new placemat bone gets a quarter-turn about the X axis; its
                                // other data comes from the copied seat bone.
                                new_bone.Bone.Orientation = new Quaternion(-0.70710677f, 0, 0, 0.70710677f);
                                // The placemat sits at the top of the first preview LOD's bounds,
                                // with the model's Max.Y used as the bone's Z position.
                                new_bone.PositionZ = ((BuyBuildLodItem)ocvm.PreviewLods.First()).Model.Bounds.Max.Y;

                                // All three hashes are the FNV-32 hash of the placemat bone name,
                                // which is the bone-name hash that the lookup in the else branch
                                // matches on.
                                var new_placemat_slot = new ContainerSlot()
                                {
                                    ContainerSize = 0,
                                    LegacyHash = FNV.Hash32(placemat_name),
                                    BoneNameHash = FNV.Hash32(placemat_name),
                                    NameHash = FNV.Hash32(placemat_name),
                                    SlotDirectionLocked = 1,
                                    SlotTypeSetName = SlotTypeSets.customSet_PlacematDrawing
                                };

                                orvm.SlotResource.ContainerSlots.IndexOf(orvm.SlotResource.ContainerSlots.FirstOrDefault(x => x.BoneNameHash == FNV.Hash32(shared_name)));
                                orvm.SlotResource.ContainerSlots.Add(new_placemat_slot);

                                orvm.RigSync(true, true);
                                needs_modification = true;
                            }
                            else
                            {
                                // Placemat Exists, is the bone transform the same as the slot's transform?

                                var ctnmslot = orvm.SlotResource.ContainerSlots.FirstOrDefault(x => x.BoneNameHash == FNV.Hash32(placemat.Name));
                                var pmm_trans = placemat.Bone.AbsoluteTransform;
                                // A missing slot short-circuits before MatrixCompare, and a slot
                                // whose transform differs from the bone's absolute transform also
                                // triggers a resync.
                                if (ctnmslot == null || !ctnmslot.Transform.MatrixCompare(pmm_trans))
                                {
                                    orvm.RigSync(true, true);

                                    needs_modification = true;
                                }
                            }
                        }
                    }

                    // Fix Group 3: Missing Restaurant Table Booth Subroots
                    var subroots = orvm.Bones.Select(x => x.Bone).Where(SubrootBoneSlot.Is).Select(x => new SubrootBoneSlot(x));
                    var containment = orvm.Bones.Select(x => x.Bone).Where(ContainmentBoneSlot.Is).Select(x => new SubrootBoneSlot(x));

                    // Init is called before any Add; the box then grows to enclose the local
                    // positions of the subroot bones.
                    var subroot_aabb = new BoundingBox();
                    subroot_aabb.Init();

                    foreach (var bone in subroots.Select(x => x.Slot).OfType<Bone>())
                        subroot_aabb.Add(bone.Position);

                    var contrbone_aabb = new BoundingBox();
                    contrbone_aabb.Init();

                    // Only containment bones whose name contains "_chr_" count here, and each
                    // contributes the translation row (M41, M42, M43) of its absolute transform.
                    foreach (var bone in containment.Where(x => x.Slot.Name.Contains("_chr_")).Select(x => x.Slot).OfType<Bone>())
                    {
                        var m = bone.AbsoluteTransform;
                        contrbone_aabb.Add(new Vector3(m.M41, m.M42, m.M43));
                    }

                    // New subroots are numbered after the highest existing one: with a highest of
                    // 4, the new bones are b__subroot__5, b__subroot__6 and so on. A rig with no
                    // subroots gets no booth fix.
                    var rns = subroots.OrderByDescending(x => x.Number).FirstOrDefault();
                    if (rns != null)
                    {
                        var sub_num = rns.Number;

                        // If both length tags are present, the long branch wins.
                        if (first.Common.HasTag(Data.IO.Tags.TagValue.BuyCatSS_DiningTableLong))
                        {
                            // Add _ctnm_booth_ bones
                            if (!orvm.Bones.Any(x => x.Name.StartsWith(_ctnm_booth_)))
                            {
                                // Both seats sit 0.3 beyond the chair extent on Z, taken as a
                                // magnitude: Max.Z 0.8 gives Z 1.1, and Min.Z -0.8 also gives 1.1.
                                // The second seat's subroot gets a half-turn about Y.
                                AddLongDiningBoothSubroot(orvm, (Bone)rns.Slot, ++sub_num, new Quaternion(0, 1, 0, 0),
                                    new Vector3(0, 0, Math.Abs(contrbone_aabb.Max.Z) + 0.3f),
                                    0x4D5731FA, Quaternion.Identity);

                                AddLongDiningBoothSubroot(orvm, (Bone)rns.Slot, ++sub_num, new Quaternion(0, 1, 0, 0),
                                    new Vector3(0, 0, Math.Abs(contrbone_aabb.Min.Z) + 0.3f),
                                    0x4D5731FB, new Quaternion(0, 1, 0, 0));

                                orvm.RigSync(true, true);
                                needs_modification = true;
                            }
                        }
                        else if (first.Common.HasTag(Data.IO.Tags.TagValue.BuyCatSS_DiningTableShort))
                        {
                            if (!orvm.Bones.Any(x => x.Name.StartsWith(_ctnm_boothCorner_)))
                            {
                                // The corner seats are offset 0.5 outside the subroot box on X and
                                // Z, for example Max.X 1.0 and Min.Z -1.0 give (1.5, 0, -1.5).
                                // Each seat uses its own legacy hash and subroot rotation.
                                AddShortDiningBoothSubroot(orvm, (Bone)rns.Slot, ++sub_num, new Quaternion(0, -0.70710677f, 0, 0.70710677f),
                                    new Vector3(0.5f + subroot_aabb.Max.X, 0, -0.5f + subroot_aabb.Min.Z),
                                    0x2366825D, Quaternion.Identity);

                                AddShortDiningBoothSubroot(orvm, (Bone)rns.Slot, ++sub_num, new Quaternion(0, -0.70710677f, 0, 0.70710677f),
                                    new Vector3(0.5f + subroot_aabb.Max.X, 0, -0.5f + subroot_aabb.Min.Z),
                                    0x2366825C, new Quaternion(0, 0.70710677f, 0, 0.70710677f));

                                AddShortDiningBoothSubroot(orvm, (Bone)rns.Slot, ++sub_num, Quaternion.Identity,
                                    new Vector3(-0.5f + subroot_aabb.Min.X, 0, -0.5f + subroot_aabb.Min.Z),
                                    0x2366825F, new Quaternion(0, 1, 0, 0));

                                AddShortDiningBoothSubroot(orvm, (Bone)rns.Slot, ++sub_num, new Quaternion(0, 1, 0, 0),
                                    new Vector3(0.5f + subroot_aabb.Max.X, 0, 0.5f + subroot_aabb.Max.Z),
                                    0x2366825E, new Quaternion(0, -0.70710677f, 0, 0.70710677f));

                                orvm.RigSync(true, true);
                                needs_modification = true;
                            }
                        }
                    }
                }
            }
        }

        private ObjectBoneViewModel CopyBone(ObjectRigViewModel rig, Data.IO.Animation.Bone bone, string new_name)
        {
            // Resolves the raw bone to its view model by name, then defers to the copy overload
            // below.
            var src_bone = rig.Bones.FirstOrDefault(x => x.Name == bone.Name);

            return CopyBone(src_bone, new_name);
        }

        private ObjectBoneViewModel CopyBone(ObjectBoneViewModel src, string new_name)
        {

            // If a bone with the target name already exists, it is returned unchanged, so callers
            // that overwrite its transform are editing the existing bone.
            var existing = src.Rig.Bones.FirstOrDefault(x => x.Name == new_name);

            if (existing != null)
                return existing;

            // The copy starts from the source bone's data, and only the name is changed here;
            // callers set orientation, position, flags and parent afterwards.
            var new_bone = (Data.IO.Animation.Bone)src.Bone.Clone();
            new_bone.Name = new_name;

            // The new bone is added to both the skeleton's list and the view-model list so that
            // the two stay in step.
            src.Rig.Skeleton.Bones.Add(new_bone);
            src.Rig.Bones.Add(new ObjectBoneViewModel(src.Rig, new_bone));

            // Re-reads the bone by name, which yields the view model that was just added.
            return src.Rig.Bones.FirstOrDefault(x => x.Name == new_name);
        }

        private ObjectBoneViewModel AddShortDiningBoothSubroot(ObjectRigViewModel orvm, Data.IO.Animation.Bone subroot, int i, Quaternion rotation, Vector3 position, uint legacy_hash, Quaternion subroot_rotation)
        {
            // The shorter overload passes a default, all-zero subroot offset; the short variant
            // uses the booth-corner prefix and the slotSet_BoothCorner slot type.
            return AddShortDiningBoothSubroot(orvm, subroot, i, rotation, position, legacy_hash, subroot_rotation, default);
        }

        private ObjectBoneViewModel AddShortDiningBoothSubroot(ObjectRigViewModel orvm, Data.IO.Animation.Bone subroot, int i, Quaternion rotation, Vector3 position, uint legacy_hash, Quaternion subroot_rotation, Vector3 subroot_offset)
        {
            return AddDiningBoothSubroot(orvm, subroot, i, rotation, position, legacy_hash, _ctnm_boothCorner_, subroot_rotation, subroot_offset, SlotTypeSets.slotSet_BoothCorner);
        }

        private ObjectBoneViewModel AddLongDiningBoothSubroot(ObjectRigViewModel orvm, Data.IO.Animation.Bone subroot, int i, Quaternion rotation, Vector3 position, uint legacy_hash, Quaternion subroot_rotation)
        {
            // Same as the short variant, but with the "_ctnm_booth_" prefix and the slotSet_Booth
            // slot type.
            return AddLongDiningBoothSubroot(orvm, subroot, i, rotation, position, legacy_hash, subroot_rotation, default);
        }

        private ObjectBoneViewModel AddLongDiningBoothSubroot(ObjectRigViewModel orvm, Data.IO.Animation.Bone subroot, int i, Quaternion rotation, Vector3 position, uint legacy_hash, Quaternion subroot_rotation, Vector3 subroot_offset)
        {
            return AddDiningBoothSubroot(orvm, subroot, i, rotation, position, legacy_hash, _ctnm_booth_, subroot_rotation, subroot_offset, SlotTypeSets.slotSet_Booth);
        }

        private ObjectBoneViewModel AddDiningBoothSubroot(ObjectRigViewModel orvm, Data.IO.Animation.Bone subroot, int i, Quaternion rotation, Vector3 position, uint legacy_hash, string booth_name, Quaternion subroot_rotation, Vector3 subroot_offset, SlotTypeSets slot_type)
        {
            // The subroot is cloned from the highest existing subroot and renamed "b__subroot__"
            // plus i; the seat bone is then named with the prefix plus i, for example
            // "_ctnm_booth_5".
            var new_subroot = CopyBone(orvm, subroot, "b__subroot__" + i);
            new_subroot.Bone.Orientation = subroot_rotation;
            new_subroot.Bone.Position = subroot_offset;
            new_subroot.Bone.Flags = 0x20;

            // The seat is cloned from the new subroot and then parented to it explicitly.
            var new_seat_bone = CopyBone(new_subroot, booth_name + i);
            new_seat_bone.Bone.Orientation = rotation;
            new_seat_bone.Bone.Position = position;
            new_seat_bone.Bone.Flags = 0x913C;
            new_seat_bone.Parent = new_subroot;

            // The slot is keyed by the FNV-32 hash of the seat bone's name, which is used both as
            // its name hash and as its bone-name hash.
            var booth_bone_hash = FNV.Hash32(new_seat_bone.Name);

            // A slot whose name hash matches is left as it is, so a repeat call adds no second
            // slot for the same seat.
            if (!orvm.SlotResource.ContainerSlots.Any(x => x.NameHash == booth_bone_hash))
            {
                orvm.SlotResource.ContainerSlots.Add(new ContainerSlot()
                {
                    NameHash = booth_bone_hash,
                    BoneNameHash = booth_bone_hash,
                    LegacyHash = legacy_hash,
                    ContainerSize = 0,
                    SlotTypeSetName = slot_type,
                    SlotDirectionLocked = 1
                });
            }

            return new_seat_bone;
        }
    }
}
