using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    /// <summary>
    /// Swatch view model for platforms, built on trim swatch content. It renders the platform's
    /// single model key through several mesh requests and makes a tiled thumbnail for every
    /// texture.
    /// </summary>
    public class PlatformSwatchContent : BuildTrimSwatchContent, IMesh, IGenerateThumbnails
    {
        public PlatformSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent,
            ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource)
        {
        }

        public override IEnumerable<MeshData> RenderableMeshes
        {
            get
            {
                // A non-platform resource gives null here, and the dereference below throws.
                var plat = SwatchResource as PlatformResource;
                var mesh_data = new List<MeshData>();
                // The model key is requested five times: twice with no extra argument, then with
                // -2, -1 and 1.
                mesh_data.AddRange(this.MeshesFromModel(plat.ModelKey, MaterialVariantId));
                mesh_data.AddRange(this.MeshesFromModel(plat.ModelKey, MaterialVariantId));
                mesh_data.AddRange(this.MeshesFromModel(plat.ModelKey, MaterialVariantId, -2));
                mesh_data.AddRange(this.MeshesFromModel(plat.ModelKey, MaterialVariantId, -1));
                mesh_data.AddRange(this.MeshesFromModel(plat.ModelKey, MaterialVariantId, 1));

                return mesh_data;
            }
        }

        public IBitmap GenerateThumbnail(Sims4SwatchTextureBase texture)
        {
            // Tile is given the bitmap's width for both arguments; the height is not read.
            var size = texture.Image.Bitmap.Width;
            return texture.Image.Bitmap.Tile(size, size);
        }

        public bool ShouldGenerateThumbnail(Sims4SwatchTextureBase texture)
        {
            // Every texture field gets a thumbnail, whatever its shader field.
            return true;
        }
    }
}
