/*
 * Swatch view model for floors that renders a flat unit square textured with the swatch's default
 * texture instead of model meshes. Thumbnails are the diffuse map's bitmap as is, and no other
 * texture field gets one.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public class FloorSwatchContent : BuyBuildSwatchContent, IMesh, IGenerateThumbnails
    {
        public FloorSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent,
            ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource)
        {
        }

        public override IEnumerable<MeshData> RenderableMeshes
        {
            get
            {
                // Raises the quad 0.01 above y = 0.
                var dy = 0.01f;
                // The indices hold both triangles twice with opposite winding (2,1,0 and 1,2,3,
                // then 0,1,2 and 3,2,1), so the quad is drawn from above and below.
                var mesh_data = new MeshData
                {
                    Verts = new[]
                    {
                        new Vertex
                        {
                            // The square spans -0.5 to 0.5 on x and z, with UVs running 0 to 1
                            // corner to corner, e.g. position (0.5, 0.5) maps to UV (1, 1).
                            Position = new[] {-0.5f, dy, -0.5f},
                            Normal = new[] {1f, 0f, 0f},
                            UV = new List<float[]>{ new []{0f, 0f}}
                        },
                        new Vertex
                        {
                            Position = new[] {0.5f, dy, -0.5f},
                            Normal = new[] {1f, 0f, 0f},
                            UV = new List<float[]>{ new []{1f, 0f}}
                        },
                        new Vertex
                        {
                            Position = new[] {-0.5f, dy, 0.5f},
                            Normal = new[] {1f, 0f, 0f},
                            UV = new List<float[]>{ new []{0f, 1f}}
                        },
                        new Vertex
                        {
                            Position = new[] {0.5f, dy, 0.5f},
                            Normal = new[] {1f, 0f, 0f},
                            UV = new List<float[]>{ new []{1f, 1f}}
                        },
                    },
                    Indices = new[] { 2, 1, 0, 1, 2, 3, 0, 1, 2, 3, 2, 1, }
                };

                // The default texture is cast to DSTImageResource, so another image type throws;
                // its DDS data is decompressed again on every read of this property.
                mesh_data.DiffuseTexture = new[] { TC.DDS.DecompressImage(((DSTImageResource)this.DefaultTexture.Image).DDS, false) };
                return new[] { mesh_data };
            }
        }

        public IBitmap GenerateThumbnail(Sims4SwatchTextureBase texture)
        {
            // The thumbnail is the texture's own bitmap, unchanged.
            return texture.Image.Bitmap;
        }

        public bool ShouldGenerateThumbnail(Sims4SwatchTextureBase texture)
        {
            return texture.ShaderField == ShaderField.DiffuseMap;
        }
    }
}
