/*
 * Swatch view model for foundations that builds its preview from three model keys on the
 * foundation resource, with each model requested several times with different extra integer
 * arguments. The result is one flat list, in call order, rebuilt on every read.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public class FoundationSwatchContent : BuyBuildSwatchContent, IMesh
    {
        public FoundationSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent,
            ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource)
        {
        }

        public override IEnumerable<MeshData> RenderableMeshes
        {
            get
            {
                // The as-cast gives null for a non-foundation resource, and the first
                // MeshesFromModel call below then throws.
                var foundation = SwatchResource as FoundationResource;
                var mesh_data = new List<MeshData>();

                // ModelResource is requested once with no extra argument. ModelResource2 is
                // requested with none and then with -2, -1 and 1. ModelResource3 is requested with
                // 0, -2, 2, -4 and 4, each paired with -3.
                mesh_data.AddRange(this.MeshesFromModel(foundation.ModelResource, MaterialVariantId));
                mesh_data.AddRange(this.MeshesFromModel(foundation.ModelResource2, MaterialVariantId));
                mesh_data.AddRange(this.MeshesFromModel(foundation.ModelResource2, MaterialVariantId, -2));
                mesh_data.AddRange(this.MeshesFromModel(foundation.ModelResource2, MaterialVariantId, -1));
                mesh_data.AddRange(this.MeshesFromModel(foundation.ModelResource2, MaterialVariantId, 1));
                mesh_data.AddRange(this.MeshesFromModel(foundation.ModelResource3, MaterialVariantId, 0, -3));
                mesh_data.AddRange(this.MeshesFromModel(foundation.ModelResource3, MaterialVariantId, -2, -3));
                mesh_data.AddRange(this.MeshesFromModel(foundation.ModelResource3, MaterialVariantId, 2, -3));
                mesh_data.AddRange(this.MeshesFromModel(foundation.ModelResource3, MaterialVariantId, -4, -3));
                mesh_data.AddRange(this.MeshesFromModel(foundation.ModelResource3, MaterialVariantId, 4, -3));

                return mesh_data;
            }
        }
    }
}
