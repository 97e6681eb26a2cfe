/*
 * WPF binding converters and validation rules for the editor UI, each used on its own by bindings.
 * They check quaternion and unsigned-integer text input, turn a Sims4Image into a BitmapSource and
 * a mesh into a 3D model group, and draw swatch colors as a striped shape. They also swap text for
 * an AvalonEdit TextDocument and pick a syntax highlighting definition that matches the current
 * light or dark theme. The only state shared across instances is the blank fallback image, built
 * once on first use and cached in a static field. Every converter here is one-way except
 * TextDocumentConverter.
 */
using HL.Manager;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Highlighting;
using SolneNia;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Images;
using SolneNia.Shared;
using SolneNia.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using Color = System.Windows.Media.Color;
using Rectangle = System.Windows.Shapes.Rectangle;

namespace SolneNia.Converters
{
    /// <summary>
    /// Accepts what NumericsExtensions.ParseQuaternion can parse and rejects anything that makes it
    /// throw. A value that is not a string fails the cast, and that exception is caught the same
    /// way, so it too shows the invalid-input message.
    /// </summary>
    public class QuaternionValidationRule : ValidationRule
    {
        private string InvalidInput => "Please enter a valid Quaternion value (4 comma-separated decimal numbers or 'Identity')";

        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            try
            {
                NumericsExtensions.ParseQuaternion((string)value);
                return new ValidationResult(true, null);
            }
            catch (Exception)
            {
                return new ValidationResult(false, InvalidInput);
            }
        }
    }

    /// <summary>
    /// Fast is stored but not read by Convert. Mask picks the image's mask bitmap, MaxSize above
    /// zero caps the longer side, and Clip applies the mask first.
    /// </summary>
    public class Sims4ImageSourceConverter : IValueConverter
    {
        public Sims4ImageSourceConverter()
        {
            Fast = false;
            Mask = false;
        }

        public bool Fast { get; set; }
        public bool Mask { get; set; }
        public int MaxSize { get; set; }
        public bool Clip { get; set; }

        /// <summary>
        /// Created on first read and then shared by every converter instance. Any failure or
        /// missing bitmap returns this blank 512x512 image instead of null.
        /// </summary>
        static System.Windows.Media.Imaging.BitmapSource? _Fallback;
        public static System.Windows.Media.Imaging.BitmapSource Fallback
        {
            get
            {
                if (_Fallback == null)
                {
                    _Fallback = WPFUtil.ToBitmapSource(new Bitmap(512, 512));
                }
                return _Fallback;
            }
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Values that are not a Sims4Image, including null, get the fallback image so the
                // bound image control always has a source.
                if (!(value is Sims4Image)) { return Fallback; }
                Sims4Image image = (Sims4Image)value;

                IBitmap bitmap = Mask ? image.MaskBitmap : image.Bitmap;
                if (bitmap == null) { return Fallback; }

                // ClipToMask returns a new bitmap, so the clipped copy is disposed once it has
                // been converted. The image's own Bitmap or MaskBitmap is left as it is.
                if (Clip)
                {
                    bitmap = bitmap.ClipToMask();
                }

                var gdiBitmap = bitmap.ToBitmap();

                // Keeps the aspect ratio while capping the longer side. With MaxSize 256, a
                // 1024x512 image becomes 256x128 through the width branch. A 300x600 image becomes
                // 128x256 through the height branch. A square 1024x1024 image skips the width
                // branch because width is not greater than height, and ends up 256x256.
                if (MaxSize > 0)
                {
                    int width = gdiBitmap.Width;
                    int height = gdiBitmap.Height;
                    try
                    {
                        if (width > MaxSize && width > height)
                        {
                            width = MaxSize;
                            height = (int)(gdiBitmap.Height / (double)gdiBitmap.Width * MaxSize);
                        }
                        else if (height > MaxSize)
                        {
                            height = MaxSize;
                            width = (int)(gdiBitmap.Width / (double)gdiBitmap.Height * MaxSize);
                        }
                        // A resized copy is made only when a size changed, and the unscaled GDI
                        // bitmap is disposed so only one bitmap stays live.
                        if (width != gdiBitmap.Width || height != gdiBitmap.Height)
                        {
                            Bitmap old = gdiBitmap;
                            gdiBitmap = new Bitmap(gdiBitmap, width, height);
                            old.Dispose();
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                // The clipped bitmap is disposed only after this conversion has run.
                var img = WPFUtil.ToBitmapSource(gdiBitmap);
                if (Clip)
                {
                    bitmap.Dispose();
                }
                return img;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a broken image shows as blank instead of
                // breaking the binding.
                App.BRADATO.Logger.Log(ex);
                return Fallback;
            }
       }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
    }

    public class Sims4MeshConverter : IValueConverter
    {
        /// <summary>
        /// Loads the checkers image from the application's resources as a new brush on each call.
        /// </summary>
        public static ImageBrush CheckersBrush()
        {
            return new ImageBrush(new BitmapImage(new Uri("pack://application:,,,/SolneNia;component/" + "/UI/Images/checkers.png", UriKind.RelativeOrAbsolute)));
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Builds one GeometryModel3D per renderable mesh through DrawModel and groups them.
            // Values that are not an IMesh give null.
            if (value is IMesh mesh)
            {
                var meshes = mesh.RenderableMeshes;
                var group = new Model3DGroup();
                try
                {
                    // Sorting on IgnoreAlpha descending puts meshes with it set ahead of those
                    // without. OrderByDescending is stable, so meshes keep their order within each
                    // group.
                    foreach (var meshDataContext in meshes.OrderByDescending(x => x.IgnoreAlpha))
                    {
                        var materialGroup = new MaterialGroup();
                        // Untextured meshes get the checkers pattern when any vertex has UV
                        // coordinates to map it with. Otherwise they get a flat dim gray.
                        if (meshDataContext.DiffuseTexture == null)
                        {
                            var diffuseMaterial = new DiffuseMaterial();
                            if (meshDataContext.Verts.Any(x => x.UV != null && x.UV.Count > 0))
                            {
                                diffuseMaterial.Brush = new ImageBrush(new BitmapImage(new Uri("pack://application:,,,/SolneNia;component/" + "/UI/Images/checkers.png", UriKind.RelativeOrAbsolute)));
                            }
                            else
                            {
                                diffuseMaterial.Brush = new SolidColorBrush(Colors.DimGray);
                            }
                            materialGroup.Children.Add(diffuseMaterial);
                        }
                        else
                        {
                            // Each diffuse texture becomes its own DiffuseMaterial layered in the
                            // same MaterialGroup, in the order the textures are listed.
                            var textures = meshDataContext.DiffuseTexture.Select(x => WPFUtil.ToBitmapSource(x.ToBitmap())).ToArray();
                            foreach (var texture in textures)
                            {
                                var diffuseMaterial = new DiffuseMaterial();
                                var brush = new ImageBrush(texture);
                                brush.Stretch = Stretch.Fill;
                                brush.TileMode = TileMode.FlipXY;
                                brush.ViewboxUnits = BrushMappingMode.Absolute;
                                brush.ViewportUnits = BrushMappingMode.RelativeToBoundingBox;
                                diffuseMaterial.Brush = brush;
                                materialGroup.Children.Add(diffuseMaterial);
                            }
                        }

                        // Every mesh gets a black specular layer with power 100 after its diffuse
                        // layers.
                        var specMaterial = new SpecularMaterial(new SolidColorBrush(Colors.Black), 100);
                        materialGroup.Children.Add(specMaterial);

                        // The material is set as the front material only, through DrawModel.
                        group.Children.Add(DrawModel(meshDataContext.Verts, meshDataContext.Indices, materialGroup));
                    }
                }
                catch (Exception ex)
                {
                    // The error is shown in a dialog, and the group is still returned holding the
                    // meshes added before the failure.
                    ErrorDialog.Show(ex, true);
                }

                return group;
            }

            return null;
        }

        /// <summary>
        /// Uses the same stretch, flip tiling and brush mapping settings that Convert applies to
        /// texture brushes.
        /// </summary>
        public static ImageBrush CreateImageBrush(ImageSource bmp)
        {
            ImageBrush brush = new ImageBrush(bmp);
            brush.Stretch = Stretch.Fill;
            brush.TileMode = TileMode.FlipXY;
            brush.ViewboxUnits = BrushMappingMode.Absolute;
            brush.ViewportUnits = BrushMappingMode.RelativeToBoundingBox;

            return brush;
        }

        Sims4ImageSourceConverter image_converter = new Sims4ImageSourceConverter();

        /// <summary>
        /// Paints the source over a white background, so fully transparent pixels turn white and
        /// partly transparent ones blend with white. The caller owns the returned bitmap.
        /// </summary>
        public static Bitmap RemoveTransparency(Bitmap src)
        {
            Bitmap bmp = new Bitmap(src.Size.Width, src.Size.Height);
            using (var gfx = Graphics.FromImage(bmp))
            {
                gfx.Clear(System.Drawing.Color.White);
                gfx.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                gfx.DrawImage(src, 0, 0);
            }
            return bmp;
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();

        /// <summary>
        /// Encodes the bitmap as PNG into a temporary stream and copies the bytes into a second
        /// stream. That second stream is given to the BitmapImage as its StreamSource and is left
        /// open.
        /// </summary>
        public BitmapImage ImageSourceFromBitmap(Bitmap texture)
        {
            var bmp = new BitmapImage();
            MemoryStream memoryStream = new MemoryStream();
            using (MemoryStream ms = new MemoryStream())
            {
                texture.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                byte[] buffer = new byte[ms.Length];
                ms.Read(buffer, 0, buffer.Length);
                memoryStream.Write(buffer, 0, buffer.Length);
                memoryStream.Position = 0;
            }
            bmp.BeginInit();
            bmp.StreamSource = memoryStream;
            bmp.EndInit();
            return bmp;
        }

        /// <summary>
        /// Builds the same geometry as DrawMesh but wraps it in a HelixToolkit visual. The one
        /// material is set for both front and back faces, and the Fill brush is pink.
        /// </summary>
        public static HelixToolkit.Wpf.MeshGeometryVisual3D DrawModelHelix(Vertex[] verts, int[] indices, Material material)
        {
            var meshBuilder = new MeshGeometry3D();

            for (int i = 0; i < verts.Length; i++)
            {
                Vertex v = verts[i];
                if (v.Position != null)
                {
                    // Swaps the source Y and Z axes and negates the new Y, so a source point (1,
                    // 2, 3) lands at (1, -3, 2). Normals are turned the same way.
                    meshBuilder.Positions.Add(new Point3D(v.Position[0], -v.Position[2], v.Position[1]));
                }
                if (v.Normal != null)
                {
                    meshBuilder.Normals.Add(new Vector3D(v.Normal[0], -v.Normal[2], v.Normal[1]));
                }
                if (v.UV != null && v.UV.Count > 0)
                {
                    meshBuilder.TextureCoordinates.Add(new System.Windows.Point(v.UV[0][0], v.UV[0][1]));
                }
            }

            // Indices are copied unchanged and refer to entries of Positions. Each group of three
            // forms one triangle.
            for (int i = 0; i < indices.Length; i++)
            {
                meshBuilder.TriangleIndices.Add(indices[i]);
            }
            var model = new HelixToolkit.Wpf.MeshGeometryVisual3D() { MeshGeometry = meshBuilder };
            model.Material = material;
            model.BackMaterial = material;
            model.Visible = true;
            model.Fill = new SolidColorBrush(Colors.Pink);
            return model;
        }

        /// <summary>
        /// Positions, Normals and TextureCoordinates get an entry only for vertices that carry that
        /// data, and only the first UV set is used. The three lists line up by vertex index only
        /// when every vertex has the same kinds of data.
        /// </summary>
        public static MeshGeometry3D DrawMesh(Vertex[] verts, int[] indices)
        {
            var meshBuilder = new MeshGeometry3D();

            for (int i = 0; i < verts.Length; i++)
            {
                Vertex v = verts[i];
                if (v.Position != null)
                {
                    // Swaps the source Y and Z axes and negates the new Y, so a source point (1,
                    // 2, 3) lands at (1, -3, 2). Normals are turned the same way.
                    meshBuilder.Positions.Add(new Point3D(v.Position[0], -v.Position[2], v.Position[1]));
                }
                if (v.Normal != null)
                {
                    meshBuilder.Normals.Add(new Vector3D(v.Normal[0], -v.Normal[2], v.Normal[1]));
                }
                if (v.UV != null && v.UV.Count > 0)
                {
                    meshBuilder.TextureCoordinates.Add(new System.Windows.Point(v.UV[0][0], v.UV[0][1]));
                }
            }

            // Indices are copied as they are, each three making a triangle over the Positions
            // list.
            for (int i = 0; i < indices.Length; i++)
            {
                meshBuilder.TriangleIndices.Add(indices[i]);
            }

            return meshBuilder;
        }

        /// <summary>
        /// Only Material is set, so WPF draws the front faces and leaves back faces undrawn.
        /// </summary>
        public static GeometryModel3D DrawModel(Vertex[] verts, int[] indices, Material material)
        {
            return new GeometryModel3D(DrawMesh(verts, indices), material);
        }
    }

    /// <summary>
    /// Draws up to three swatch colors as equal square stripes stacked from top to bottom inside a
    /// Size-wide shape. Margin is set by the constructor but not read by the shown methods.
    /// </summary>
    public class SwatchThumbnailStripeConverter : IValueConverter
    {
        public SwatchThumbnailStripeConverter()
        {
            Size = 32;
            Margin = new Thickness(0, 5, 5, 0);
        }

        public int Size { get; set; }
        public Thickness Margin { get; set; }
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value or any non-color sequence is treated as an empty swatch.
            IEnumerable<Color> swatch = value as IEnumerable<Color> ?? new Color[0];
            return swatchThumbnailRectangle(swatch);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private object swatchThumbnailRectangle(IEnumerable<Color> swatchColors)
        {
            var ordered = new List<Color>();
            var colors = swatchColors.ToList();
            // With three or more colors, only the first three are used and they are drawn in the
            // order first, third, second. So [A, B, C, D] draws A, C, B and drops D.
            if (colors.Count > 2)
            {
                ordered.AddRange(new[] { colors[0], colors[2], colors[1] });
            }
            else
            {
                ordered.AddRange(colors);
            }
            var list = ordered.Select(x => new SolidColorBrush(x)).ToList();

            var shape = CreateSwatchShape();

            // Each stripe's side is Size divided by the stripe count. With Size 32 and three
            // colors, each square is about 10.67 wide at offsets 0, 10.67 and 21.33. With no
            // colors, the loop adds nothing and the brush draws nothing.
            double width = (double)Size / list.Count();
            DrawingBrush drawingBrush = new DrawingBrush();
            var drawingGroup = new DrawingGroup();
            var offset = 0.0;
            for (var i = 0; i < list.Count(); i++)
            {
                var brush = list[i];
                var geometryDrawing = new GeometryDrawing(brush, null, new RectangleGeometry(new System.Windows.Rect(0, offset, width, width)));
                drawingGroup.Children.Add(geometryDrawing);
                offset += width;
            }
            drawingBrush.Drawing = drawingGroup;

            shape.Fill = drawingBrush;
            return shape;
        }

        private System.Windows.Shapes.Shape CreateSwatchShape()
        {
            // When the Easter egg is active, the shape is an ellipse sized only by its min and max
            // widths. Otherwise it is a Size-by-Size rectangle with a thin gray outline.
            if (EasterEggBasket.Has(EasterEgg.Easter))
            {
                return new Ellipse() { MinWidth = Size * 0.2, MaxWidth = Size * 0.8 };
            }
            else
            {
                var rect = new Rectangle() { Width = Size, Height = Size };
                rect.StrokeThickness = 0.2;
                rect.Stroke = System.Windows.Media.Brushes.Gray;
                return rect;
            }
        }
    }


    /// <summary>
    /// Wraps text in a new AvalonEdit TextDocument and back. Leading and trailing whitespace is
    /// trimmed in both directions.
    /// </summary>
    class TextDocumentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return new TextDocument
            {
                Text = value.ToString().Trim()
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var doc = value as TextDocument;
            // Anything that is not a TextDocument converts back to an empty string rather than
            // null.
            var text = doc?.Text.Trim();
            if (doc != null)
            {
                return text;
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// The bound value is ignored and only the Language property decides the result. The theme is
    /// set on the shared ThemedHighlightingManager on every conversion, before the definition is
    /// looked up.
    /// </summary>
    public class ThemedSyntaxHighlightingConverter : IValueConverter
    {
        public string Language { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string language;
            if ((language = Language) != null)
            {
                var theme = ControlzEx.Theming.ThemeManager.Current.DetectTheme(Application.Current);
                var manager = ThemedHighlightingManager.Instance;
                // Any detected theme whose name contains "Dark" gets the dark highlighting theme,
                // and every other theme gets the light one.
                if (theme.Name.Contains("Dark"))
                {
                    manager.SetCurrentTheme("VS2019_Dark");
                }
                else
                {
                    manager.SetCurrentTheme("Light");
                }
                return ((IHighlightingDefinitionReferenceResolver)manager).GetDefinition(language);
            }
            // A converter with no Language set always throws, naming the bound value's type in the
            // message.
            throw new Exception("Unsupported type " + (value?.GetType()?.Name ?? "null"));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// Accepts hexadecimal text across the full ushort range. The bounds span the whole type, so
    /// parsing alone decides validity.
    /// </summary>
    public class UInt16FieldValidation : NumberRangeFieldValidation<ushort>
    {
        public UInt16FieldValidation()
           : base(TryParseHex, 0, ushort.MaxValue) { }

        private static bool TryParseHex(string value, out ushort v)
        {
            try
            {
                // Parses in base 16, so "FF" gives 255. "10000" is 65536, too big for a ushort, so
                // the overflow is caught and the input is rejected.
                v = Convert.ToUInt16(value, 16);
            }
            catch (Exception)
            {
                // Any parse failure, whether bad format or overflow, reports false with 0 as the
                // value.
                v = 0;
                return false;
            }
            return true;
        }
    }

    public class UInt32FieldValidation : NumberRangeFieldValidation<uint>
    {
        public UInt32FieldValidation()
            : base(TryParseHex, 0, uint.MaxValue) { }

        private static bool TryParseHex(string value, out uint v)
        {
            try
            {
                v = Convert.ToUInt32(value, 16);
            }
            catch (Exception)
            {
                v = 0;
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Accepts decimal text through uint.TryParse over the whole uint range, unlike
    /// UInt32FieldValidation, which reads hexadecimal.
    /// </summary>
    public class UInt32FieldValidationDecimal : NumberRangeFieldValidation<uint>
    {
        public UInt32FieldValidationDecimal()
            : base(uint.TryParse, 0, uint.MaxValue)
        {
        }
    }

    /// <summary>
    /// Same as the 16-bit hex validator but for ulong. For example, "FFFFFFFFFFFFFFFF" is accepted
    /// as ulong.MaxValue, and one more hex digit overflows and is rejected.
    /// </summary>
    public class UInt64FieldValidation : NumberRangeFieldValidation<ulong>
    {
        public UInt64FieldValidation()
            : base(TryParseHex, 0, ulong.MaxValue) { }

        private static bool TryParseHex(string value, out ulong v)
        {
            try
            {
                v = Convert.ToUInt64(value, 16);
            }
            catch (Exception)
            {
                v = 0;
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Decimal counterpart of UInt64FieldValidation, with parsing done by ulong.TryParse.
    /// </summary>
    public class UInt64FieldValidationDecimal : NumberRangeFieldValidation<ulong>
    {
        public UInt64FieldValidationDecimal()
            : base(ulong.TryParse, 0, ulong.MaxValue)
        {
        }
    }
}
