// Stand-in for WPF's image encoders (PresentationCore), which run only on Windows: the members
// that the core's JNG thumbnail codec calls, doing the same work with System.Drawing.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.Windows.Media
{
    public struct PixelFormat
    {
        internal PixelFormat(int bitsPerPixel) { BitsPerPixel = bitsPerPixel; }

        internal int BitsPerPixel { get; }
    }

    public static class PixelFormats
    {
        /// <summary>
        /// One grey byte a pixel.
        /// </summary>
        public static PixelFormat Gray8 => new PixelFormat(8);
    }
}

namespace System.Windows.Media.Imaging
{
    public sealed class BitmapPalette
    {
        internal BitmapPalette(IList<System.Drawing.Color> colors) { Colors = colors; }

        internal IList<System.Drawing.Color> Colors { get; }
    }

    public static class BitmapPalettes
    {
        public static BitmapPalette Gray256 { get; } = new BitmapPalette(Enumerable.Range(0, 256).Select(i => System.Drawing.Color.FromArgb(i, i, i)).ToList());
    }

    /// <summary>
    /// An image held as a GDI+ bitmap.
    /// </summary>
    public abstract class BitmapSource
    {
        internal Bitmap Bitmap { get; set; }

        /// <summary>
        /// Only 8-bit formats with a palette are made: the pixels become an indexed bitmap.
        /// </summary>
        public static BitmapSource Create(int pixelWidth, int pixelHeight, double dpiX, double dpiY, System.Windows.Media.PixelFormat pixelFormat, BitmapPalette palette, Array pixels, int stride)
        {
            if (pixelFormat.BitsPerPixel != 8 || palette == null)
                throw new NotSupportedException("Only 8-bit paletted pixels are supported here.");

            var bmp = new Bitmap(pixelWidth, pixelHeight, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            var entries = bmp.Palette;
            for (var i = 0; i < entries.Entries.Length && i < palette.Colors.Count; i++)
                entries.Entries[i] = palette.Colors[i];
            bmp.Palette = entries;
            bmp.SetResolution((float)dpiX, (float)dpiY);

            var data = bmp.LockBits(new Rectangle(0, 0, pixelWidth, pixelHeight), ImageLockMode.WriteOnly, bmp.PixelFormat);
            var bytes = (byte[])pixels;
            for (var y = 0; y < pixelHeight; y++)
                Marshal.Copy(bytes, y * stride, data.Scan0 + y * data.Stride, pixelWidth);
            bmp.UnlockBits(data);
            return new BitmapFrameSource(bmp);
        }
    }

    public abstract class BitmapFrame : BitmapSource
    {
        public static BitmapFrame Create(BitmapSource source)
        {
            return new BitmapFrameSource(source.Bitmap);
        }
    }

    internal sealed class BitmapFrameSource : BitmapFrame
    {
        internal BitmapFrameSource(Bitmap bitmap) { Bitmap = bitmap; }
    }

    /// <summary>
    /// Decodes StreamSource when EndInit is called; the bitmap is a copy, so the stream may be
    /// closed afterwards.
    /// </summary>
    public sealed class BitmapImage : BitmapSource
    {
        public Stream StreamSource { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            using (var image = new Bitmap(StreamSource))
                Bitmap = image.Clone(new Rectangle(0, 0, image.Width, image.Height), image.PixelFormat);
        }
    }

    /// <summary>
    /// Writes the first frame in the encoder's format.
    /// </summary>
    public abstract class BitmapEncoder
    {
        public virtual IList<BitmapFrame> Frames { get; set; } = new List<BitmapFrame>();

        internal abstract ImageFormat Format { get; }

        internal virtual EncoderParameters Parameters => null;

        public virtual void Save(Stream stream)
        {
            if (Frames.Count == 0)
                throw new InvalidOperationException("The encoder has no frame to save.");
            var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == Format.Guid);
            Frames[0].Bitmap.Save(stream, codec, Parameters);
        }
    }

    public sealed class JpegBitmapEncoder : BitmapEncoder
    {
        /// <summary>
        /// 1 to 100, as WPF's; 75 unless set.
        /// </summary>
        public int QualityLevel { get; set; } = 75;

        internal override ImageFormat Format => ImageFormat.Jpeg;

        internal override EncoderParameters Parameters
        {
            get
            {
                var parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)QualityLevel);
                return parameters;
            }
        }
    }

    public sealed class PngBitmapEncoder : BitmapEncoder
    {
        internal override ImageFormat Format => ImageFormat.Png;
    }
}
