/*
 * Builds a preview for roof pattern swatches by loading a house model from a package in the studio
 * recolorables folder and putting the swatch's textures onto its meshes. RoofPatternStudioHome
 * keeps that package in a static field created on first use. GeneratePreview walks the first
 * ModelLOD in the package and gives each mesh a texture: mesh 0 gets the diffuse texture of its
 * own material set, the mesh hashed as "Tileable" gets the tileable image, and the mesh hashed as
 * "Atlas" gets the atlas image. RoofPatternSwatchContent passes its DiffuseMapTileable and
 * DiffuseMapAtlas textures to that method on every read of RenderableMeshes, and it makes
 * thumbnails only from the tileable texture.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public class RoofPatternStudioHome
    {
        /// <summary>
        /// Shared by all callers through StudioHousePackage; it stays null until the first read
        /// opens the package, and assigning null through the setter makes the next read open it
        /// again.
        /// </summary>
        static IDBPFPackage _studioHousePackage;

        public static IDBPFPackage StudioHousePackage
        {
            get
            {
                if (_studioHousePackage == null)
                {
                    _studioHousePackage =
                        new DBPFPackage(Path.Combine(AppGlobals.StudioRecolorablesFolder,
                            "SimsolneNia_RoofPreviewHouse.package"), true);
                }
                return _studioHousePackage;
            }
            set => _studioHousePackage = value;
        }

        public static IEnumerable<MeshData> GeneratePreview(DSTImageResource tileable, DSTImageResource atlas)
        {

            // The model and mesh 0's diffuse texture are both looked up in this one house package.
            var res = new PackageResourceProvider(StudioHousePackage);
            var model_lod = res.FindAllByType(ModelLOD.Type).FirstOrDefault().Data<ModelLOD>();
            // RenderableMeshes and Meshes are paired by index, so the texture for Meshes[i] is
            // written into meshes[i].
            var meshes = model_lod.RenderableMeshes.ToArray();
            for (int i = 0; i < model_lod.Meshes.Count; i++)
            {
                var mesh = model_lod.Meshes[i];
                var mesh_data = meshes[i];

                DSTImageResource image = null;

                // Mesh 0 is not a swatch surface: it takes the diffuse texture of the first
                // material-set entry whose VariantId is nonzero.
                if (i == 0)
                {
                    var dummy = (MaterialDefinition)((MaterialSet) mesh.Material.Resource).Entries.FirstOrDefault(x => x.VariantId != 0).Material.Resource;
                    image = res.Find(dummy.Material.DiffuseMap.Texture.Key).Data<DSTImageResource>();
                }
                else if (mesh.Name == FNV.Hash32("Tileable"))
                {
                    image = tileable;
                }
                else if (mesh.Name == FNV.Hash32("Atlas"))
                {
                    image = atlas;
                }

                // A mesh that matches no case, or whose image is null, keeps whatever
                // DiffuseTexture it already had.
                if (image != null)
                {
                    mesh_data.DiffuseTexture = new[] {TC.DDS.DecompressImage(image.DDS, false)};
                }
            }

            // Returns the same array whose entries were just updated, so callers see the textures
            // set above.
            return meshes;
        }
    }

    public class RoofPatternSwatchContent : BuyBuildSwatchContent, IMesh, IGenerateThumbnails
    {
        public RoofPatternSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent, Data.IO.BuyBuild.ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource)
        {
        }

        public override void RemoveShaders()
        {
            // Adds the roof pattern prototype's omitted shader fields, so this swatch leaves out
            // the same fields as the prototype.
            OmittedShaders.AddRange(RoofPatternPrototype.OmittedShaderFields);
        }

        /// <summary>
        /// Rebuilt on every read from the first DiffuseMapTileable texture and the first
        /// DiffuseMapAtlas texture. Both kinds must be present or First throws. An image that is
        /// not a DSTImageResource becomes null through "as", and its mesh then gets no texture.
        /// </summary>
        public override IEnumerable<MeshData> RenderableMeshes =>
            RoofPatternStudioHome.GeneratePreview(
                Textures.Cast<Sims4SwatchTexture>().Where(x => x.TextureType == ShaderField.DiffuseMapTileable)
                    .Select(x => x.Image).First() as DSTImageResource,
                Textures.Cast<Sims4SwatchTexture>().Where(x => x.TextureType == ShaderField.DiffuseMapAtlas)
                    .Select(x => x.Image).First() as DSTImageResource);

        public IBitmap GenerateThumbnail(Sims4SwatchTextureBase texture)
        {
            return texture.Image.Bitmap;
        }

        public bool ShouldGenerateThumbnail(Sims4SwatchTextureBase texture)
        {
            // Only the tileable texture gets a thumbnail, and GenerateThumbnail returns that
            // image's bitmap unchanged.
            return ((Sims4SwatchTexture)texture).TextureType == ShaderField.DiffuseMapTileable;
        }
    }
}
