/*
 * Converts the diffuse maps of hair CAS parts from RLE2 to LRLE images. It also supplies a
 * confirmation prompt built from the size-increase warning text for the package path.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolneNia.UI.Cheats.Batch;
using SolneNia.Data.IO.CAS;
using SolneNia.Resources;

namespace SolneNia.Shared
{
    public class UpdateHairForColorSliderCompatibilityBatchFix : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_UpdateHairColorSliderBatchFix";
        public override IEnumerable<uint> ResourceTypes => new[] { CASPartResource.Type };

        public override void ProcessResources(BatchFixContext ctx)
        {
            // Parts are grouped by diffuse map, so a map shared by several hair parts is converted
            // only once, using the first part of its group.
            foreach (var group in ctx.Resources<CASPartResource>().Where(x => x.BodyType == BodyType.Hair).GroupBy(x => x.DiffuseMap))
            {
                CASPartResource cas = group.First();

                // The modified flag is set only when the conversion returns true.
                if (LRLEImageResource.ConvertRLE2toLRLE(cas.DiffuseMap, ctx.Package, cas))
                {
                    ctx.Modified = true;
                }
            }
        }

        public override Task<bool> ConfirmWarnings(IWindow window, string path)
        {
            return window.ConfirmAsync(string.Format(Strings.BatchFix_SizeIncrease_Warning, path), Strings.BatchFix_UpdateHairColorSliderBatchFix);
        }
    }
}
