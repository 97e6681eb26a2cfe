/*
 * Brings shoe CAS parts up to the werewolf patch. It raises the version to at least 46, sets the
 * werewolf hide flag, and sets both U1 and U2 to 32, marking the package modified whenever any of
 * these changes.
 */
using System.Collections.Generic;
using SolneNia.UI.Cheats.Batch;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;

namespace SolneNia.Shared
{
    public class UpdateCASPartsForWerewolfPatchBatchFix : BatchResourceEditor
    {
        /// <summary>
        /// Only parts whose body type is in this list are processed; the IndexOf check skips every
        /// other part.
        /// </summary>
        private static BodyType[] bodyTypes = new[]
        {
            BodyType.Shoes,
        };

        public override string TitleText => "BatchFix_UpdateCASPartsWerewolfBatchFix";

        public override IEnumerable<uint> ResourceTypes => new[] { CASPartResource.Type };

        public override int FixVersion => 1;

        public override void ProcessResources(BatchFixContext ctx)
        {
            foreach (var part in ctx.Resources<CASPartResource>())
            {
                if (System.Array.IndexOf(bodyTypes, part.BodyType) < 0)
                    continue;

                // A part at version 46 or above keeps its version. Only the version bump re-adds
                // the part to the package with Zlib compression, and that happens before the later
                // field changes in the same iteration.
                if (part.Version < 46)
                {
                    part.Version = 46;
                    ctx.Modified = true;
                    ctx.Package.Add(part, DBPFCompressionType.Zlib);
                }

                if (!part.HideForOccultFlags.Werewolf)
                {
                    part.HideForOccultFlags.Werewolf = true;
                    ctx.Modified = true;
                }

                if (part.U1.Value != 32)
                {
                    part.U1.Value = 32;
                    ctx.Modified = true;
                }

                if (part.U2.Value != 32)
                {
                    part.U2.Value = 32;
                    ctx.Modified = true;
                }
            }
        }
    }
}
