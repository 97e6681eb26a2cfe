using SolneNia.Data.IO.Material;
using SolneNia.ViewModels.BuildBuy;
using System.Linq;

namespace SolneNia.Shared.Common
{
    public class GenerateWallThumbnails : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d.StudioViewModel is WallPatternStandalone cc)
            {
                foreach (var swatch in cc.Swatches.OfType<WallSwatchContent>())
                {
                    // Uses the diffuse texture of the height-3 wall entry; a swatch with no such
                    // entry yields no texture and is skipped.
                    var texture = swatch.WallEntries.FirstOrDefault(x => x.Height == 3)?.Textures.FirstOrDefault(x => x.ShaderField == ShaderField.DiffuseMap);
                    if (texture != null)
                    {
                        swatch.CatalogThumbnailManager.CatalogThumbnail = swatch.GenerateThumbnail(texture);
                    }
                }
            }
        }
    }
}
