/*
 * Wraps one object mesh item as a SceneKit node for preview, with a double-sided material created
 * for each instance. RefreshMesh reads vertices and indices from the mesh's buffers using State
 * and replaces the node's geometry, bound to that material. RefreshTexture fills the material's
 * diffuse from the rendered texture, falls back to gray when there is none, and does nothing for
 * shadow LODs.
 */
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Material;
using SceneKit;

using SolneNia.Shared.ViewModels;
using AppKit;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using BRADATO;

namespace SolneNia.ViewModels
{
    class SKObjectMeshPreview : IMeshRenderer
    {
        public SKObjectMeshPreview( ObjectMeshItem mi )
        {
            Mesh = mi;
            Model = new SCNNode();
            Material = SCNMaterial.Create();
            Material.DoubleSided = true;
        }

        public ObjectMeshItem Mesh { get; set; }

        public void RefreshTexture()
        {
            if ( !Mesh.LODItem.ModelEntry.IsShadowLOD )
            {
                var bmp = Mesh.RenderTexture?.Bitmap;
                if ( bmp == null )
                {
                    Material.Diffuse.ContentColor = NSColor.Gray;
                    return;
                }
                if ( Mesh.CurrentMaterialDefinition?.Material?.AlphaMap == null )
                {
                    // Without an alpha map, the bitmap's alpha channel is dropped before
                    // conversion, so the diffuse image carries no transparency.
                    bmp.DropAlphaChannel( );
                }
                Material.Diffuse.ContentImage = bmp.ToNSImage();
            }
        }

        public static SCNMaterial ShadowMaterial = new SCNMaterial();

        public void RefreshMesh()
        {
            var mesh = Mesh.Mesh;
            var vf = mesh.GetVertexFormat();
            var vert_buffer = (VertexBuffer)mesh.VertexBuffer.Resource;
            var index_buffer = (IndexBuffer)mesh.IndexBuffer.Resource;
            var verts = vert_buffer.ReadVertices( mesh, State );
            var indices = index_buffer.GetIndices( mesh, State );

            var md = new MeshData() { Verts = verts, Indices = indices };

            // Only the geometry of the built node is kept, so Model stays the same node instance
            // across refreshes.
            Model.Geometry = SKUtil.NodeFromMeshData( md, new[] { Material } ).Geometry;
        }

        public SCNMaterial Material { get; set; }

        public SCNNode Model { get; set; }

        public object Render => Model;

        /// <summary>
        /// Passed to both buffer reads in RefreshMesh. Set it before calling RefreshMesh for it to
        /// take effect.
        /// </summary>
        public uint? State
        {
            get;
            set;
        }
    }
}
