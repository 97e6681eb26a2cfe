/*
 * Converts the diffuse maps of makeup CAS parts (blush, eyeliner, eyeshadow, face paint and
 * lipstick) from RLE2 to LRLE, once per distinct map. It also supplies a confirmation prompt built
 * from the size-increase warning for the package path.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.UI.Cheats.Batch;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using System.Threading.Tasks;
using SolneNia.Resources;

namespace SolneNia.Shared
{
    public class UpdateMakeupBatchFix : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_UpdateMakeupBatchFix";

        public override IEnumerable<uint> ResourceTypes => new[] { CASPartResource.Type };

        /// <summary>
        /// The makeup body types whose diffuse maps this fix converts from RLE2 to LRLE.
        /// </summary>
        public static BodyType[] AffectedBodyTypes => new[]
        {
            BodyType.Blush,
            BodyType.Eyeliner,
            BodyType.Eyeshadow,
            BodyType.Facepaint,
            BodyType.Lipstick
        };

        public override int FixVersion => 1;

        public override void ProcessResources(BatchFixContext ctx)
        {
            // Makeup parts sharing one diffuse map are grouped so each map is converted once.
            foreach (var group in ctx.Resources<CASPartResource>().Where(x => AffectedBodyTypes.Contains(x.BodyType)).GroupBy(x => x.DiffuseMap))
            {
                // The first part of each group is passed to the conversion together with the
                // shared map.
                CASPartResource cas = group.First();

                // Only a true result from the conversion marks the package modified.
                if (LRLEImageResource.ConvertRLE2toLRLE(cas.DiffuseMap, ctx.Package, cas))
                {
                    ctx.Modified = true;
                }
            }
        }

        /// <summary>
        /// Formats the size-increase warning with the package path, passes it with this fix's title
        /// string to the window's confirm prompt, and returns the prompt's task.
        /// </summary>
        public override Task<bool> ConfirmWarnings(IWindow window, string path)
        {
            return window.ConfirmAsync(string.Format(Strings.BatchFix_SizeIncrease_Warning, path), Strings.BatchFix_UpdateMakeupBatchFix);
        }
    }
}
