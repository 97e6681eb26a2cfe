/*
 * Creates or refreshes model cutout resources from the cutout info tables in the open package. For
 * each entry flagged as using a cutout, it derives the id of the DST image the game reads, then
 * finds or adds a cutout resource keyed by the model id. It fills that resource from the image's
 * bitmap using the entry's wall height, level count and width mapping. An entry whose image is
 * missing raises an alert, one per such entry.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using System.Drawing.Imaging;
using System.Linq;

namespace SolneNia.Shared.Common
{
    internal class GenerateModelCutoutPackageCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var ps = d.PackageSource;
            // The table list is materialised before the loop, because the loop adds resources to
            // the package.
            foreach (var cutoutInfoR in ps.FindAllByType(CutoutInfoTableResource.Type).Select(x => x.Data<CutoutInfoTableResource>()).ToArray())
            {
                foreach (var item in cutoutInfoR.Entries)
                {
                    if (!item.ModelFlags.UsesCutout) continue;
                    var modelId = item.ModelId;
                    int virtualUnitIndex = 0, cutoutTypeOffset = 0;
                    // Only unit index 0 and offset 0 are hashed, so the image id is always the
                    // FNV-64 of the model id with the suffix "_0_0_f".
                    var cutoutImageId = FNV.Hash64(modelId, $"_{virtualUnitIndex}_{cutoutTypeOffset}_f");

                    // get the image that the game uses when generating it
                    var cutoutImageR = ps.Find(DSTImageResource.Type, cutoutImageId)?.Data<DSTImageResource>();
                    if (cutoutImageR != null)
                    {
                        var pr = ps.Find(ModelCutoutResource.Type, modelId)?.Data<ModelCutoutResource>();
                        if (pr == null)
                        {
                            // A new cutout resource uses group 0 and the model id as its instance,
                            // and it is added with zlib compression before it is filled in.
                            pr = new ModelCutoutResource(new ResourceKey(ModelCutoutResource.Type, 0, modelId));
                            d.Package.Add(pr, DBPFCompressionType.Zlib);
                        }
                        pr.GenerateFromCutoutImage(cutoutImageR.Bitmap, item.MinimumWallHeight, item.NumberOfLevels, item.WidthMappingFlags.CutoutTileWidth, item.WidthMappingFlags.DiagonalCutoutMapping);
                    }
                    else
                    {
                        d.Window.Alert(Resources.Strings.model_cutout_generator_no_image_found);
                    }
                }
            }
        }
    }
}
