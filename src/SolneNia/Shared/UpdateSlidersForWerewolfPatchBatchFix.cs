/*
 * Raises every sim hotspot control resource below version 15 to version 15. The package is marked
 * modified only when at least one resource was raised, and nothing else in the resource changes.
 */
using System.Collections.Generic;
using SolneNia.Data.IO.CAS;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared
{
    public class UpdateSlidersForWerewolfPatchBatchFix : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_UpdateSlidersWerewolfBatchFix";

        public override IEnumerable<uint> ResourceTypes => new[] { SimHotspotControlResource.Type };

        public override int FixVersion => 1;

        public override void ProcessResources(BatchFixContext ctx)
        {
            foreach (var src in ctx.Resources<SimHotspotControlResource>())
            {
                // Resources already at version 15 or higher are left as they are.
                if (src.Version < 15)
                {
                    src.Version = 15;
                    ctx.Modified = true;
                }
            }
        }
    }
}
