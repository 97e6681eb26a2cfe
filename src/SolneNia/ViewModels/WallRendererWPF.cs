/*
 * Builds a WPF preview of a wall swatch as a row of flat boxes, one texture per wall entry.
 * RenderWall orders the entries by height. For each entry with a material definition, it keeps the
 * first texture bitmap found together with that entry's height. ShowWall then clears ModelGroup
 * and adds a number of unit-wide tiles for each kept entry, side by side along X, each as tall as
 * its entry. Materials are made by encoding the bitmap to PNG and decoding it into a WPF image
 * brush.
 */
using HelixToolkit.Wpf;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Images;
using SolneNia.Logging;
using SolneNia.Util;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;

namespace SolneNia.ViewModels
{
    class WallRendererWPF : IWallPreview
    {
        public GeometryModel3D DrawWall(Point3D offset, Size size, DiffuseMaterial material)
        {
            // The first two flags ask for normals and texture coordinates, which the image brush
            // material needs.
            var mesh = new MeshBuilder(true, true, false);
            // The box is centred on offset, so raising Z by half the height puts its bottom on the
            // original Z, and 0.1 is its thickness along Y.
            offset.Z += size.Height / 2;
            mesh.AddBox(offset, size.Width, 0.1, size.Height);
            return new GeometryModel3D(mesh.ToMesh(false), material);
        }


        public WallRendererWPF()
        {
            ModelGroup = new Model3DGroup();
        }

        public Model3DGroup ModelGroup { get; set; }

        public object Render => ModelGroup;

        public void RenderWall(WallSwatchContent swatch)
        {
            if (swatch == null)
                return;

            var bitmaps = new List<System.Drawing.Bitmap>();
            var types = new List<double>();
            var materials = swatch.WallPattern;
            foreach(var w in swatch.WallEntries.OrderBy(x=>x.Height))
            {
                if (w.MaterialDefinition == null)
                    continue;

                var rotations = w.MaterialDefinition.Material.Items.Where(x => x.Field == ShaderField.DiffuseUVScale).Select(x => x.FloatValue).FirstOrDefault();
                var image = w.Textures.Select(x => x?.Image?.Bitmap).FirstOrDefault(x => x != null);
                // Bitmap and height are added together, so both lists stay index-aligned for
                // ShowWall.
                if (image != null)
                {
                    bitmaps.Add(image.ToBitmap());
                    types.Add(w.Height);
                }
            }

            
            ShowWall(bitmaps.ToArray(), types.ToArray(), tiles:3);
        }

        public void ShowWall(System.Drawing.Bitmap[] bitmap, double[] types, int tiles = 3)
        {
            // Copying the children to an array first lets them be removed without changing the
            // collection being enumerated.
            foreach (var child in ModelGroup.Children.ToArray())
                ModelGroup.Children.Remove(child);

            // With 2 entries and 3 tiles, off_ts is -3 and the tiles sit at X -3 to 2. With 1
            // entry it is -3/2, truncated to -1, giving -1, 0 and 1.
            int off_ts = -types.Length * tiles / 2;
            for (int i = 0; i < types.Length; i++)
            {
                var bmp = bitmap[i];
                // One material is created per entry and shared by all its tiles.
                var material = CreateMaterial(bmp);
                for (int j = 0; j < tiles; j++)
                {
                    int ts = off_ts + (i * tiles + j);
                    ModelGroup.Children.Add(DrawWall(new Point3D(ts, 0, 0), new Size(1, types[i]), material));
                }
            }
        }

        public ImageBrush CreateImageBrush(System.Drawing.Bitmap texture)
        {
            var ms = new MemoryStream();
            var bi = new BitmapImage();

            using (var pngStream = new MemoryStream())
            {
                try
                {
                    // PNG encoding turns the System.Drawing bitmap into bytes that the WPF
                    // BitmapImage decoder can read.
                    texture.Save(pngStream, ImageFormat.Png);
                    pngStream.Position = 0;
                    var ds = new byte[pngStream.Length];
                    pngStream.Read(ds, 0, ds.Length);
                    ms.Write(ds, 0, ds.Length);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            ms.Position = 0;
            bi.BeginInit();
            // The stream is rewound after Write so the decoder reads it from the start.
            bi.StreamSource = ms;
            bi.EndInit();
            var ib = new ImageBrush(bi)
            {
                Stretch = Stretch.Fill,
                TileMode = TileMode.Tile,
                ViewboxUnits = BrushMappingMode.RelativeToBoundingBox,
                ViewportUnits = BrushMappingMode.Absolute
            };
            return ib;
        }

        public DiffuseMaterial CreateMaterial(System.Drawing.Bitmap texture)
        {
            var ib = CreateImageBrush(texture);
            return new DiffuseMaterial(ib);
        }

    }
}
