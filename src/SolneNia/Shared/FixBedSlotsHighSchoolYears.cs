/*
 * Adds an extra set of seating bones to bed rigs in a package, for every rig that has no bone
 * named zUpdate_EP12 yet. ProcessResources walks from bed-tagged catalog entries to their object
 * definitions, then to their rig and slot resources, and groups the rigs so each is patched once.
 * FixBed builds the new bones through a RigBuilder, and AddEP12SubRoot builds each bone subtree.
 * The zUpdate_EP12 bone that FixBed adds is the marker NeedsEP12Bones checks, so running the batch
 * again skips rigs it has already patched.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace SolneNia.Shared
{
    public class FixBedSlotsHighSchoolYears : SolneNia.UI.Cheats.Batch.BatchResourceEditor
    {
        /// <summary>
        /// Name of the marker bone that FixBed adds and NeedsEP12Bones looks for.
        /// </summary>
        private const string zUpdate_EP12 = "zUpdate_EP12";
        public FixBedSlotsHighSchoolYears() { }
        public override string TitleText =>
            "BatchFix_FixBedSlotsHighSchoolYears";

        public override IEnumerable<uint> ResourceTypes => new uint[]
            { ObjectCatalogResource.Type };

        public override void ProcessResources(BatchFixContext ctx)
        {

            // Bunk beds, sleeping pods, coffins and toddler beds are left out. Zip pairs each rig
            // with the slot at the same index and stops at the shorter list. Rigs with instance 0
            // are dropped. Grouping by instance means a rig shared by several catalog entries is
            // handled once.
            var defns = ctx.Resources<ObjectCatalogResource>()
                .Where(objc => objc.Common.HasTag(TagValue.Func_Bed)
                && !objc.Common.HasTag(TagValue.BuyCatSS_BunkBed, TagValue.Func_SleepingPod, TagValue.Func_Coffin, TagValue.Func_Toddler_Bed))
                .Select(objc => new { objc, objd_h = ctx.Package.FindKey(objc.Key.OfType(ObjectDefinitionResource.Type)) })
                .Where(a => a.objd_h != null)
                .Select(a => new { objc = a.objc, objd = ctx.Package.FetchResource<ObjectDefinitionResource>(a.objd_h) })
                .SelectMany(a => a.objd.Rig.Zip(a.objd.Slot, (r, s) => new { r, s }), (a, rs) => new { objc = a.objc, rs = rs })
                .Where(a => a.rs.r.Instance != 0)
                .Select(x => new
                {
                    r = x.rs.r,
                    s = x.rs.s,
                    doubleBed = x.objc.Common.HasTag(TagValue.BuyCatSS_BedDouble, TagValue.Func_DoubleBed),
                    objc = x.objc
                }
                ).GroupBy(
                x => x.r.Instance).ToList();

            foreach (var group in defns)
            {
                // A group's entries share a rig instance, so the key taken from the first entry
                // stands for the whole group.
                var rh = ctx.Package.FindKey(group.Select(x => x.r).First());
                if (rh != null)
                {
                    var rig = ctx.Package.FetchResource<RigResource>(rh);
                    if (NeedsEP12Bones(rig))
                    {
                        // The slot may stay null if its key is not in the package; FixBed takes it
                        // as nullable.
                        SlotResource? slot = null;
                        var sh = ctx.Package.FindKey(group.Select(x => x.s).First());
                        if (sh != null)
                            slot = ctx.Package.FetchResource<SlotResource>(sh);
                        bool doubleBed = group.Any(x => x.doubleBed);
                        if (!doubleBed)
                        {
                            // Any double tag makes the bed double. An untagged bed counts as
                            // double when bone b__subroot__4 sits at X of 0.5 or more, for example
                            // at 0.6.
                            if (!group.Any(x => x.objc.Common.HasTag(TagValue.BuyCatSS_BedSingle)))
                            {
                                var bone = rig.Bones.FirstOrDefault(x => x.Name == "b__subroot__4");
                                if (bone != null && bone.PositionX >= .5)
                                    doubleBed = true;
                            }
                        }
                        FixBed(rig, slot, doubleBed);
                        ctx.Modified = true;
                    }
                }
            }
        }

        private static void FixBed(RigResource rig, SlotResource? slot, bool doubleBed)
        {
            var ctx = new RigBuilder(rig, slot, rig.TransformBone(null));
            // When the highest subroot id is 5, subroots 6 and 7 are added first, at X of ±0.61
            // and turned ±90° about Y.
            int id = rig.FindId("b__subroot__#");
            if (id == 5)
            {
                ctx.AddBone($"b__subroot__{++id}", 32u, new Vector3(.61f, 0, 0), new Quaternion(0, 0.7071068f, 0, 0.7071068f),
                    c => c.AddBone($"routingSlots_{id}", 37180u, null, null, null));
                ctx.AddBone($"b__subroot__{++id}", 32u, new Vector3(-.61f, 0, 0), new Quaternion(0, -0.7071068f, 0, 0.7071068f),
                    c => c.AddBone($"routingSlots_{id}", 37180u, null, null, null));
            }

            // Half the spacing between the two sides of a double bed. On a single bed it is 0, so
            // the four starts fall at only two points.
            float f2 = 0;

            if (doubleBed)
                f2 = 0.386f;
            const float f3 = -0.811f;

            const float f5 = 0.062f;
            // Two starts at Z -0.811 and two at Z 0.861, one pair for each X offset.
            var starts = new[]
            {
                new Vector3(-f2, f5, f3),
                new Vector3(-f2, f5, -f3 + 0.05f),
                new Vector3(f2, f5, f3),
                new Vector3(f2, f5, -f3 + 0.05f)
            };
            const float buttShiftZ = -0.025f;
            const float buttShiftY = f5 + 0.50f;
            var footShift = new Vector3(0.099f, 0.111f, .49f);

            var q1 = Quaternion.Identity;
            // A 180° turn about Y, so the second and fourth subroots face the other way.
            var q2 = new Quaternion(0, 1, 0, 0);
            // Starting from id 5, this makes id 9 after the two additions above, so the new
            // subroots get ids 9, 10, 12 and 13.
            id += 2;
            ctx.AddBone(zUpdate_EP12, 37180u, null, null, c =>
            {
                AddEP12SubRoot(c, starts[0], buttShiftY, buttShiftZ, footShift, q1, q1, id);
                AddEP12SubRoot(c, starts[1], buttShiftY, buttShiftZ, footShift, q2, q2, id + 1);
                AddEP12SubRoot(c, starts[2], buttShiftY, buttShiftZ, footShift, q1, q1, id + 3);
                AddEP12SubRoot(c, starts[3], buttShiftY, buttShiftZ, footShift, q2, q1, id + 4);
            });
        }

        private static void AddEP12SubRoot(RigBuilder c, Vector3 start, float buttShiftY, float buttShiftZ, Vector3 footShift, Quaternion q1, Quaternion q2, int id)
        {
            // Each subroot has a transform bone with a butt IK target and two foot IK targets
            // mirrored on X. The two foot targets are linked to each other as opposites, so
            // mirroring can find the pair.
            c.AddBone($"b__subroot__{id}", 32u, start, q1,
                subroot =>
                {
                    subroot.AddBone($"transformBone_{id}", 37180u, new Vector3(0, 0, 0), null,
                    transform =>
                    {
                        transform.AddIKTarget($"_IKtarget_butt_{id}", 37180u, new Vector3(0, buttShiftY, buttShiftZ), null, null);
                        var l = transform.AddIKTarget($"_IKtarget_L_foot_{id}", 37180u, footShift, null, null);
                        var r = transform.AddIKTarget($"_IKtarget_R_foot_{id}", 37152u, new Vector3(-footShift.X, footShift.Y, footShift.Z), null, null);
                        l.Bone.Opposite = r.Bone;
                        r.Bone.Opposite = l.Bone;
                    });
                    subroot.AddBone($"routingSlots_{id}", 37180u, null, q2, null);
                });
        }

        private static bool NeedsEP12Bones(RigResource rig)
        {
            // A rig that already has the marker bone is treated as patched.
            return !rig.Bones.Any(x => x.Name == zUpdate_EP12);
        }
    }
}
