using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;

namespace SolneNia
{
    /// <summary>
    /// The IBitmap of the Windows front end (and of Linux, through libgdiplus): a GDI+ bitmap,
    /// held as 32-bit ARGB whether or not the image has an alpha channel, which is kept apart.
    /// Loaded images are copied, so the bitmap never depends on the stream it came from.
    /// </summary>
    public class WindowsBitmap : IBitmap
    {
        private Bitmap bitmap;

        private bool alpha;

        /// <summary>
        /// Defaults to an opaque 32x32 black image, as the Mac twin does.
        /// </summary>
        public WindowsBitmap()
            : this(new Bitmap(32, 32, PixelFormat.Format32bppArgb), false)
        {
            using (var g = Graphics.FromImage(bitmap))
                g.Clear(System.Drawing.Color.Black);
        }

        /// <summary>
        /// Without a colour the image starts fully clear.
        /// </summary>
        public WindowsBitmap(int width, int height, Data.IO.Core.Geometry.Color? c)
            : this(new Bitmap(width, height, PixelFormat.Format32bppArgb))
        {
            if (c != null)
            {
                using (var g = Graphics.FromImage(bitmap))
                    g.Clear(c.Value);
            }
        }

        public WindowsBitmap(Bitmap bitmap)
            : this(bitmap, Image.IsAlphaPixelFormat(bitmap.PixelFormat))
        {
        }

        private WindowsBitmap(Bitmap bitmap, bool alpha)
        {
            this.bitmap = bitmap;
            this.alpha = alpha;
        }

        public Bitmap Bitmap => bitmap;

        public int Width => bitmap?.Width ?? 0;

        public int Height => bitmap?.Height ?? 0;

        /// <summary>
        /// True when the image has an alpha channel, even if every pixel is opaque.
        /// </summary>
        public bool HasAlpha()
        {
            return bitmap != null && alpha;
        }

        public void LoadBytes(byte[] data)
        {
            using (var s = new MemoryStream(data ?? new byte[0]))
                LoadStream(s);
        }

        public void LoadFile(string s)
        {
            using (var fs = File.OpenRead(s))
                LoadStream(fs);
        }

        /// <summary>
        /// An empty or null stream leaves no image, so Width and Height report 0. The pixels are
        /// copied as they are.
        /// </summary>
        public void LoadStream(Stream s)
        {
            bitmap?.Dispose();
            bitmap = null;
            if (s == null || s.Length == 0)
                return;

            using (var img = new Bitmap(s))
            {
                alpha = Image.IsAlphaPixelFormat(img.PixelFormat) || (img.Flags & (int)ImageFlags.HasAlpha) != 0;
                bitmap = WritePixels(img.Width, img.Height, ReadPixels(img));
            }
        }

        public byte[] SaveBytes()
        {
            using (var ms = new MemoryStream())
            {
                SaveStream(ms);
                return ms.ToArray();
            }
        }

        public void SaveStream(Stream s)
        {
            bitmap.Save(s, ImageFormat.Png);
        }

        /// <summary>
        /// The file's extension picks the format; PNG for any extension GDI+ has no encoder for.
        /// </summary>
        public void SaveFile(string s)
        {
            switch (Path.GetExtension(s).TrimStart('.').ToLowerInvariant())
            {
                case "jpg":
                case "jpeg":
                    bitmap.Save(s, ImageFormat.Jpeg);
                    break;
                case "bmp":
                    bitmap.Save(s, ImageFormat.Bmp);
                    break;
                case "gif":
                    bitmap.Save(s, ImageFormat.Gif);
                    break;
                case "tif":
                case "tiff":
                    bitmap.Save(s, ImageFormat.Tiff);
                    break;
                default:
                    bitmap.Save(s, ImageFormat.Png);
                    break;
            }
        }

        private static Bitmap Draw(Image source, int width, int height)
        {
            var result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(result))
            {
                g.CompositingMode = CompositingMode.SourceCopy;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                using (var wrap = new ImageAttributes())
                {
                    wrap.SetWrapMode(WrapMode.TileFlipXY);
                    g.DrawImage(source, new Rectangle(0, 0, width, height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, wrap);
                }
            }
            return result;
        }

        public IBitmap Resize(int width, int height)
        {
            return new WindowsBitmap(Draw(bitmap, width, height));
        }

        /// <summary>
        /// Scales the longer side to max_dimension and keeps the aspect ratio, truncating the
        /// shorter side; 200x100 with 50 gives 50x25.
        /// </summary>
        public IBitmap Resize(int max_dimension)
        {
            float width = Width;
            float height = Height;

            if (width > height)
            {
                width = max_dimension;
                height = Height / (float)Width * max_dimension;
            }
            else
            {
                height = max_dimension;
                width = Width / (float)Height * max_dimension;
            }

            return Resize((int)width, (int)height);
        }

        /// <summary>
        /// Repeats the image from the origin in steps of its own size; the last row and column are
        /// cut to the remaining space.
        /// </summary>
        public IBitmap Tile(int width, int height)
        {
            var result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(result))
            {
                g.CompositingMode = CompositingMode.SourceCopy;
                for (var top = 0; top < height; top += Height)
                    for (var left = 0; left < width; left += Width)
                        g.DrawImage(bitmap, new Rectangle(left, top, Width, Height), 0, 0, Width, Height, GraphicsUnit.Pixel);
            }
            return new WindowsBitmap(result);
        }

        private static byte[] ReadPixels(Bitmap bmp)
        {
            var data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var pixels = new byte[bmp.Width * bmp.Height * 4];
            for (var y = 0; y < bmp.Height; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * bmp.Width * 4, bmp.Width * 4);
            bmp.UnlockBits(data);
            return pixels;
        }

        /// <summary>
        /// Pixels are B, G, R, A, tightly packed.
        /// </summary>
        private static Bitmap WritePixels(int width, int height, byte[] pixels)
        {
            var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            var data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (var y = 0; y < height; y++)
                Marshal.Copy(pixels, y * width * 4, data.Scan0 + y * data.Stride, width * 4);
            bmp.UnlockBits(data);
            return bmp;
        }

        /// <summary>
        /// An opaque grey image whose value is each pixel's alpha.
        /// </summary>
        public IBitmap ExtractAlphaMask()
        {
            var px = ReadPixels(bitmap);
            for (var i = 0; i < px.Length; i += 4)
            {
                px[i] = px[i + 1] = px[i + 2] = px[i + 3];
                px[i + 3] = 255;
            }
            return new WindowsBitmap(WritePixels(Width, Height, px), false);
        }

        /// <summary>
        /// Crops to the box around pixels whose red is above zero. A box one pixel wide or high,
        /// which is also what an empty mask gives, keeps the full width or height.
        /// </summary>
        public IBitmap ClipToMask()
        {
            var px = ReadPixels(bitmap);
            int? leftmost = null, rightmost = null, topmost = null, bottommost = null;
            for (var y = 0; y < Height; y++)
            {
                for (var x = 0; x < Width; x++)
                {
                    if (px[(y * Width + x) * 4 + 2] > 0)
                    {
                        if (leftmost == null || x < leftmost) leftmost = x;
                        if (rightmost == null || x > rightmost) rightmost = x;
                        if (topmost == null || y < topmost) topmost = y;
                        if (bottommost == null || y > bottommost) bottommost = y;
                    }
                }
            }

            var crop_width = 1 + rightmost.GetValueOrDefault() - leftmost.GetValueOrDefault();
            if (crop_width == 1) crop_width = Width;
            var crop_height = 1 + bottommost.GetValueOrDefault() - topmost.GetValueOrDefault();
            if (crop_height == 1) crop_height = Height;

            var result = new Bitmap(crop_width, crop_height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(result))
            {
                g.CompositingMode = CompositingMode.SourceCopy;
                g.DrawImage(bitmap, new Rectangle(0, 0, crop_width, crop_height), leftmost.GetValueOrDefault(), topmost.GetValueOrDefault(), crop_width, crop_height, GraphicsUnit.Pixel);
            }
            return new WindowsBitmap(result);
        }

        /// <summary>
        /// Draws the images in order at this bitmap's size, each stretched to fill it.
        /// </summary>
        private IBitmap Stack(params Image[] layers)
        {
            var result = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                foreach (var layer in layers)
                    g.DrawImage(layer, new Rectangle(0, 0, Width, Height));
            }
            return new WindowsBitmap(result);
        }

        public IBitmap AddOverlay(IBitmap overlay)
        {
            return Stack(bitmap, ((WindowsBitmap)overlay).Bitmap);
        }

        public IBitmap AddUnderlay(IBitmap overlay)
        {
            return Stack(((WindowsBitmap)overlay).Bitmap, bitmap);
        }

        /// <summary>
        /// The result has the size of the input with the largest area; every bitmap is stretched to
        /// it and drawn in order, so later ones cover earlier ones. Null or empty input changes
        /// nothing.
        /// </summary>
        public void LoadComposite(IEnumerable<IBitmap> bmps)
        {
            if (bmps == null || bmps.Any() == false) return;

            var largest = bmps.OrderByDescending(x => x.Width * x.Height).First();
            var result = new Bitmap(largest.Width, largest.Height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                foreach (var bmp in bmps)
                    g.DrawImage(((WindowsBitmap)bmp).Bitmap, new Rectangle(0, 0, result.Width, result.Height));
            }
            bitmap?.Dispose();
            bitmap = result;
            alpha = true;
        }

        /// <summary>
        /// Pixels come tightly packed with bpp bytes each: R, G, B and, from four bytes on, A; with
        /// fewer than three bytes the first is a grey value.
        /// </summary>
        public void LoadPixels(int width, int height, byte[] pixels, int bpp)
        {
            var px = new byte[width * height * 4];
            for (var i = 0; i < width * height; i++)
            {
                var s = i * bpp;
                var d = i * 4;
                px[d + 2] = pixels[s];
                px[d + 1] = bpp >= 3 ? pixels[s + 1] : pixels[s];
                px[d] = bpp >= 3 ? pixels[s + 2] : pixels[s];
                px[d + 3] = bpp >= 4 ? pixels[s + 3] : (byte)255;
            }
            bitmap?.Dispose();
            bitmap = WritePixels(width, height, px);
            alpha = bpp >= 4;
        }

        /// <summary>
        /// Replaces the image with an opaque copy drawn over black, so clear areas become black.
        /// </summary>
        public void DropAlphaChannel()
        {
            var result = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(result))
            {
                g.Clear(System.Drawing.Color.Black);
                g.DrawImage(bitmap, new Rectangle(0, 0, Width, Height));
            }
            bitmap.Dispose();
            bitmap = result;
            alpha = false;
        }

        public void Blur()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// An opaque mask holding 1 where alpha is above zero and 0 elsewhere, not 0 and 255.
        /// </summary>
        public IBitmap ReduceColors()
        {
            var px = ReadPixels(bitmap);
            for (var i = 0; i < px.Length; i += 4)
            {
                px[i] = px[i + 1] = px[i + 2] = (byte)(px[i + 3] > 0 ? 1 : 0);
                px[i + 3] = 255;
            }
            return new WindowsBitmap(WritePixels(Width, Height, px), false);
        }

        /// <summary>
        /// Indexed [x][y]; holds only the pixels whose alpha is below alphaThreshold, with that alpha.
        /// </summary>
        public Dictionary<int, byte>[] GetTransparentPixels(int alphaThreshold)
        {
            var px = ReadPixels(bitmap);
            var transparent_pixels = new Dictionary<int, byte>[Width];
            for (var x = 0; x < Width; x++)
            {
                transparent_pixels[x] = new Dictionary<int, byte>();
                for (var y = 0; y < Height; y++)
                {
                    var a = px[(y * Width + x) * 4 + 3];
                    if (a < alphaThreshold)
                        transparent_pixels[x][y] = a;
                }
            }
            return transparent_pixels;
        }

        /// <summary>
        /// Strokes each loop in white on black, 64 pixels a unit, with X = 0 in the middle; with more
        /// than one loop the first is skipped.
        /// </summary>
        public void DrawCutouts(Vector3[][] loops)
        {
            if (loops.Count() > 1)
                loops = loops.Skip(1).ToArray();

            var ppv = 64;
            var maxX = loops.Select(x => x.Max(y => y.X)).Max();
            var maxY = loops.Select(x => x.Max(y => y.Y)).Max();
            var tex_w = ppv * ((int)Math.Ceiling(maxX) + 1);
            var tex_h = ppv * (int)Math.Max(3d, Math.Ceiling(maxY));
            var offsetX = tex_w / 2f;

            var result = new Bitmap(tex_w, tex_h, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(result))
            using (var pen = new Pen(System.Drawing.Color.White, 1))
            {
                g.Clear(System.Drawing.Color.Black);
                foreach (var loop in loops.Where(l => l.Length > 1))
                    g.DrawPolygon(pen, loop.Select(v => new PointF(offsetX + v.X * ppv, v.Y * ppv)).ToArray());
            }
            bitmap?.Dispose();
            bitmap = result;
            alpha = true;
        }

        public void Dispose()
        {
            bitmap?.Dispose();
        }
    }
}
