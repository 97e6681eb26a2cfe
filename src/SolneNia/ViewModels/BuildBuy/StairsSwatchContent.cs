/*
 * Builds the renderable meshes for a stairs swatch. When the selected LOD level's model is the
 * swatch's Model3, the base meshes are returned as they are. Otherwise the selected model is
 * requested four times through MeshesFromModel with stepped arguments, and the four results are
 * joined into one list. The swatch resource is expected to be a StairsResource.
 */
using System.Collections.Generic;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public class StairsSwatchContent : BuyBuildSwatchContent, IMesh
    {
        public StairsSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource) { }

        public override IEnumerable<MeshData> RenderableMeshes
        {
            get
            {
                // The cast gives null for any other resource type, and the comparison on the next
                // line then cannot read Model3.
                var swatch = SwatchResource as StairsResource;
                if (BuyBuildRoot.SelectedLodLevel.Model == swatch.Model3)
                {
                    return base.RenderableMeshes;
                }
                
                // Every pass below uses this same model key and the current material variant; only
                // the numeric arguments change.
                var resource_key = BuyBuildRoot.SelectedLodLevel.Model.Key;
                
                var reg = new List<MeshData>();
                float m = 0f;
                float w = 1;
                float z = 0;
                // The four passes call MeshesFromModel with (0, 1, 0), (0, 1.25, -0.88), (0, 1.5,
                // -1.76) and (0, 1.75, -2.64); m is never changed.
                for(int i = 0; i < 4; i++)
                {
                    reg.AddRange(MeshesFromModel(resource_key, MaterialVariantId, m, w, z));
                    w += 0.25f;
                    z -= 0.88f;
                }
                return reg;
            }
        }
    }
}
