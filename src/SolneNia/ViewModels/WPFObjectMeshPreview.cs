/*
 * Turns one object mesh item into a WPF GeometryModel3D for preview. The constructor picks the
 * material once: shadow LODs get a shared dark gray material, and other meshes get a diffuse
 * material over a tiling ImageBrush. RefreshTexture swaps the brush's image from the item's render
 * texture. RefreshMesh rebuilds the geometry from the vertex and index buffers using State.
 */
using HelixToolkit.Wpf;
using SolneNia.Converters;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Images;
using SolneNia.Util;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace SolneNia.ViewModels
{
    internal class WPFObjectMeshPreview : IMeshRenderer
    {
        public WPFObjectMeshPreview(ObjectMeshItem mi)
        {
            Mesh = mi;
            Model = new GeometryModel3D();
            if (Mesh.LODItem.ModelEntry.IsShadowLOD)
            {
                Model.Material = ShadowMaterial;
                // Shadow LODs return before an ImageBrush is made, which is why RefreshTexture
                // also returns early for them.
                return;
            }

            ImageBrush = new ImageBrush();
            ImageBrush.Stretch = Stretch.Fill;
            ImageBrush.TileMode = TileMode.Tile;
            ImageBrush.ViewboxUnits = BrushMappingMode.RelativeToBoundingBox;
            ImageBrush.ViewportUnits = BrushMappingMode.Absolute;

            Material = new DiffuseMaterial(ImageBrush);
            Model.Material = Material;
        }

        public ObjectMeshItem Mesh { get; set; }

        public void RefreshTexture()
        {
            if (Mesh.LODItem.ModelEntry.IsShadowLOD)
                return;

            var txr = Mesh.RenderTexture;
            var bmap = txr?.Bitmap;
            if (bmap == null)
                ImageBrush.ImageSource = null;
            else
                ImageBrush.ImageSource = bmap.ToBitmap().ToBitmapSource();
        }

        public void RefreshMesh()
        {
            var m = Mesh.Mesh;
            var fmt = m.GetVertexFormat();
            var vb = (VertexBuffer)m.VertexBuffer.Resource;
            var ib = (IndexBuffer)m.IndexBuffer.Resource;

            var vertices = vb.ReadVertices(m, State);
            var indices = ib.GetIndices(m, State);

            Model.Geometry = Sims4MeshConverter.DrawMesh(vertices, indices);
        }

        #region Public fields

        public ImageBrush ImageBrush { get; set; }
        public DiffuseMaterial Material { get; set; }
        public GeometryModel3D Model { get; set; }
        #endregion

        public object Render => Model;

        public uint? State { get; set; }

        /// <summary>
        /// Being static, this material is one instance shared by every shadow mesh.
        /// </summary>
        public static DiffuseMaterial ShadowMaterial = new DiffuseMaterial(new SolidColorBrush(Colors.DarkGray));
    }
}
