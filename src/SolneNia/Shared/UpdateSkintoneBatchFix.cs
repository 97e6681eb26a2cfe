/*
 * Raises skintone resources to at least version 11 and converts every overlay and tan texture they
 * reference from RLE2 to LRLE. It also supplies a size-increase confirmation prompt for the
 * package path.
 */
using System.Threading.Tasks;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Resources;
using SolneNia.UI.Cheats.Batch;
using System.Linq;
using System.Collections.Generic;

namespace SolneNia.Shared
{
    public class UpdateSkintoneBatchFix : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_UpdateSkintonesBatchFix";

        public override IEnumerable<uint> ResourceTypes => new[] { SkintoneResource.Type };

        public override int FixVersion => 2;

        public override Task<bool> ConfirmWarnings(IWindow window, string path)
        {
            return window.ConfirmAsync(string.Format(Strings.BatchFix_SizeIncrease_Warning, path), Strings.BatchFix_UpdateSkintonesBatchFix);
        }

        public override void ProcessResources(BatchFixContext ctx)
        {
            foreach (SkintoneResource skintoneRes in ctx.Resources<SkintoneResource>())
            {
                // Skintones already at version 11 or higher keep their version.
                if (skintoneRes.Version < 11)
                {
                    ctx.Modified = true;
                    skintoneRes.Version = 11;
                }

                // Collects the texture instances of all overlay textures and the overlay and burn
                // overlay textures of the no-tan, deep-tan and sunburned states, then drops
                // duplicates. Each instance is expanded to every package resource with that
                // instance, whatever its type. ToArray takes the full list before the loop body
                // runs any conversion.
                foreach (IDBPFResourcePointer ptr in skintoneRes.OverlayTextures.Select(x => x.TextureInstance)
                    .Union(new[] { skintoneRes.NoTan, skintoneRes.DeepTan, skintoneRes.Sunburned }.SelectMany(tan => new[] { tan.OverlayTexture, tan.BurnOverlayTexture }))
                    .Distinct().SelectMany(x => ctx.Package.FindAllByInstance(x)).ToArray())
                {
                    if (LRLEImageResource.ConvertRLE2toLRLE(ptr, ctx.Package))
                    {
                        ctx.Modified = true;
                    }
                }
            }
        }
    }
}
