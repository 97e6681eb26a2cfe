/*
 * Walks each cutout info table in the package and, for every entry flagged as using a cutout,
 * builds a model cutout resource from a matching DST image. It does this when the package has no
 * cutout for that model, or when the context reports the fix as outdated. All lookups go through
 * one PackageResourceProvider over the package, and each generated cutout is added back to the
 * package with Zlib compression.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.UI.Cheats.Batch;
using SolneNia.Data.Util;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;

namespace SolneNia.Shared
{
    public class GenerateModelCutoutBatchFix : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_StarWarsWallCutoutFix";
        public override IEnumerable<uint> ResourceTypes => new[] { CutoutInfoTableResource.Type };

        public override int FixVersion => 2;

        public override void ProcessResources(BatchFixContext ctx)
        {
            var prov = new Data.PackageResourceProvider(ctx.Package);
            foreach (var lut in ctx.ResourceHandles.Select(x => ctx.Package.FetchResource<CutoutInfoTableResource>(x)))
            {
                foreach (CutoutInfoTableEntry entry in lut.Entries)
                {
                    if (entry.ModelFlags.UsesCutout)
                    {
                        ulong key = entry.ModelId;
                        var cutout = prov.Find(ModelCutoutResource.Type, key)?.Data<ModelCutoutResource>();

                        // An existing cutout is rebuilt only when OutdatedFix is set; otherwise
                        // only missing cutouts are generated.
                        if (cutout == null || ctx.OutdatedFix)
                        {
                            // Only the image for variation 0 and edge style 0 is looked up, so the
                            // image key is the model id hashed with the suffix "_0_0_f".
                            int stoneVariation = 0;
                            int edgeStyle = 0;

                            ulong imageKey = FNV.Hash64(key, $"_{stoneVariation}_{edgeStyle}_f");
                            var cutoutImage = prov.Find(DSTImageResource.Type, imageKey)?.Data<DSTImageResource>();

                            // Without that image nothing is generated, and the entry is left as it
                            // is.
                            if (cutoutImage != null)
                            {
                                cutout = new ModelCutoutResource(new ResourceKey(ModelCutoutResource.Type, 0, key));
                                cutout.GenerateFromCutoutImage(cutoutImage.Bitmap, entry.MinimumWallHeight, entry.NumberOfLevels, entry.WidthMappingFlags.CutoutTileWidth, entry.WidthMappingFlags.DiagonalCutoutMapping);
                                ctx.Package.Add(cutout, DBPFCompressionType.Zlib);
                                ctx.Modified = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
