/*
 * Wraps one CoreGraphics image as the macOS IBitmap. Loading decodes through NSImage and saving
 * encodes PNG through ImageIO. Almost every transform draws the current image into a fresh
 * CGBitmapContext and takes a new CGImage from it. Methods that return IBitmap leave this instance
 * as it was and wrap their result in a new MacBitmap, while the Load methods, DropAlphaChannel and
 * DrawCutouts replace the held image in place. Pixel-level code reads the context's raw buffer:
 * its RGBA contexts hold four bytes a pixel in R, G, B, A order, with a stride of exactly width
 * times four.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;
using AppKit;
using CoreGraphics;
using Foundation;
using ImageIO;
using MobileCoreServices;


namespace SolneNia
{
    public class MacBitmap : IBitmap
    {
        /// <summary>
        /// Null after loading a null or empty stream, or when built from a null CGImage; Width and
        /// Height then report 0.
        /// </summary>
        private CGImage image;

        /// <summary>
        /// With alpha the buffer is premultiplied RGBA, filled with transparent. Without alpha the
        /// fourth byte of each pixel is ignored (NoneSkipLast) and the canvas is filled with black.
        /// </summary>
        public MacBitmap(int width, int height, bool alpha)
        {
            using (var colorSpace = CGColorSpace.CreateDeviceRGB())
            using (var context = new CGBitmapContext(null, width, height, 8, width * 4, colorSpace, alpha ? CGImageAlphaInfo.PremultipliedLast : CGImageAlphaInfo.NoneSkipLast))
            {
                if (alpha)
                {
                    context.SetFillColor(NSColor.Clear.CGColor);
                }
                else
                {
                    context.SetFillColor(NSColor.Black.CGColor);
                }

                context.FillRect(new CGRect(0, 0, width, height));
                image = context.ToImage();
            }
        }

        /// <summary>
        /// Default is a 32 by 32 opaque black image.
        /// </summary>
        public MacBitmap()
            : this(32, 32, false)
        {
        }

        /// <summary>
        /// Takes the CGImage as it is; null is accepted and gives a 0 by 0 bitmap.
        /// </summary>
        public MacBitmap(CGImage image)
        {
            this.image = image;
        }

        public CGImage Image => image;

        public int Height => (int)(image?.Height ?? 0);

        public int Width => (int)(image?.Width ?? 0);

        public void LoadBytes(byte[] data)
        {
            using (var s = new MemoryStream(data))
            {
                s.Position = 0;
                LoadStream(s);
            }
        }

        public void LoadFile(string s)
        {
            using (var fs = File.OpenRead(s))
            {
                LoadStream(fs);
            }
        }

        /// <summary>
        /// A null or zero-length stream clears the image instead of decoding; reading Length needs
        /// a seekable stream. The decoded image keeps whatever pixel format NSImage produced, which
        /// is why the pixel-reading methods below first redraw it into an RGBA context of known
        /// layout.
        /// </summary>
        public void LoadStream(Stream s)
        {
            if (s == null || s.Length == 0)
            {
                image = null;
                return;
            }

            var nsimage = NSImage.FromStream(s);
            image = nsimage.CGImage;
        }

        public IBitmap Resize(int width, int height)
        {
            return ResizeCoreGraphics(width, height);
        }

        private IBitmap ResizeCoreGraphics(int width, int height)
        {
            var graph_img = Image;

            var dstImage = graph_img;

            // The target is premultiplied RGBA, so resizing an opaque bitmap gives one whose
            // HasAlpha is true. DrawImage stretches the whole source into the width by height
            // rect, so the aspect ratio is not kept.
            using (var context = new CGBitmapContext(null, width, height, 8, width * 4, CGColorSpace.CreateDeviceRGB(), CGImageAlphaInfo.PremultipliedLast))
            {
                context.DrawImage(new CGRect(new CGPoint(), new CGSize(width, height)), graph_img);
                dstImage = context.ToImage();
            }

            return new MacBitmap(dstImage);
        }

        /// <summary>
        /// Encodes the current image as a single-frame PNG into memory, with HasAlpha set to 1 in
        /// the options. Close must run before mutableData is read, because the encoded bytes are
        /// written when the destination is closed.
        /// </summary>
        public byte[] SaveBytes()
        {
            var mutableData = NSMutableData.Create();
            var dest = CGImageDestination.Create(mutableData, UTType.PNG, 1, null);
            var properties = new CGImageDestinationOptions();
            properties.PngDictionary = new CGImagePropertiesPng();
            properties.Dictionary.SetValueForKey(new NSNumber(1), CGImageProperties.HasAlpha);
            dest.AddImage(image, properties);
            dest.Close();
            return mutableData.ToArray();
        }

        public void SaveFile(string s)
        {
            var data = SaveBytes();
            using (var fs = File.Create(s))
            {
                fs.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Writes at the stream's current position and leaves the stream open.
        /// </summary>
        public void SaveStream(Stream s)
        {
            var data = SaveBytes();            
            s.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Copies each pixel's alpha byte into an 8-bit grayscale image of the same size, so opaque
        /// areas come out white and transparent ones black. Reading at fixed byte offsets only
        /// works once the source has been redrawn into the RGBA context.
        /// </summary>
        public static CGImage SplitPngFileIntoRGBandAlpha(CGImage color_bitmap)
        {
            const int SrcStride = 4;
            const int Offset = 3;

            using (var colorSpace = CGColorSpace.CreateDeviceRGB())
            using (var graySpace = CGColorSpace.CreateGenericGray())
            // draw the source image into an RGBA format, since it is probably indexed / grayscale
            using (var ctx = new CGBitmapContext(null, color_bitmap.Width, color_bitmap.Height, 8, 4 * color_bitmap.Width, colorSpace, CGImageAlphaInfo.PremultipliedLast))
            using (var destctx = new CGBitmapContext(null, color_bitmap.Width, color_bitmap.Height, 8, color_bitmap.Width, graySpace, CGImageAlphaInfo.None))
            {
                // Draw the image source into the RGBA context
                ctx.DrawImage(new CGRect(0, 0, color_bitmap.Width, color_bitmap.Height), color_bitmap);

                // Iterate the pixels to extract it
                var size = color_bitmap.Width * color_bitmap.Height;
                for (int i = 0; i < size; i++)
                {
                    // Offset 3 is the alpha byte of RGBA pixel i. The gray buffer's stride is
                    // exactly width bytes, so index i is the same pixel there. Example: pixel 5
                    // reads byte 23 and writes byte 5.
                    var SrcPixel = Marshal.ReadByte(ctx.Data, (i * SrcStride) + Offset);

                    Marshal.WriteByte(destctx.Data, i, SrcPixel);
                }

                return destctx.ToImage();
            }
        }

        /// <summary>
        /// Returns a new grayscale bitmap and leaves this one unchanged.
        /// </summary>
        public IBitmap ExtractAlphaMask()
        {
            return new MacBitmap(SplitPngFileIntoRGBandAlpha(image));
        }

        /// <summary>
        /// Draws the argument first and this image over it with normal alpha blending, both
        /// stretched to this bitmap's size. AddOverlay does the same in the opposite order. A
        /// bitmap that is not a MacBitmap is brought over through its PNG bytes by ToNSImage.
        /// </summary>
        public IBitmap AddUnderlay(IBitmap overlay)
        {
            var width = Width;
            var height = Height;
            var rect = new CGRect(0, 0, width, height);
            using (var colorSpace = CGColorSpace.CreateDeviceRGB())
            using (var ctx = new CGBitmapContext(null, width, height, 8, 4 * width, colorSpace, CGImageAlphaInfo.PremultipliedLast))
            {
                ctx.SetBlendMode(CGBlendMode.Normal);
                ctx.InterpolationQuality = CGInterpolationQuality.High;

                ctx.DrawImage(rect, overlay.ToNSImage().CGImage);
                ctx.DrawImage(rect, Image);

                return new MacBitmap(ctx.ToImage());
            }
        }

        /// <summary>
        /// The result has this bitmap's size. The overlay is scaled to fit and drawn last, so its
        /// opaque pixels cover this image.
        /// </summary>
        public IBitmap AddOverlay(IBitmap overlay)
        {
            var width = Width;
            var height = Height;
            var rect = new CGRect(0, 0, width, height);
            using (var colorSpace = CGColorSpace.CreateDeviceRGB())
            using (var ctx = new CGBitmapContext(null, width, height, 8, 4 * width, colorSpace, CGImageAlphaInfo.PremultipliedLast))
            {
                ctx.SetBlendMode(CGBlendMode.Normal);
                ctx.InterpolationQuality = CGInterpolationQuality.High;

                ctx.DrawImage(rect, Image);
                ctx.DrawImage(rect, overlay.ToNSImage().CGImage);

                return new MacBitmap(ctx.ToImage());
            }
        }

        /// <summary>
        /// Scales so the longer side becomes max_dimension and the aspect ratio is kept; a square
        /// takes the else branch. Example: 200 by 100 with max 50 gives 50 by 25, and 100 by 300
        /// with max 60 gives 20 by 60. The int casts truncate any fractions.
        /// </summary>
        public IBitmap Resize(int max_dimension)
        {
            float width = Width;
            float height = Height;

            if (width > height)
            {
                width = max_dimension;
                height = (float)Height / (float)Width * max_dimension;
            }
            else
            {
                height = max_dimension;
                width = (float)Width / (float)Height * max_dimension;
            }

            return Resize((int)width, (int)height);
        }

        /// <summary>
        /// Crops to the bounding box of pixels whose first byte, red in this RGBA buffer, is
        /// nonzero, and returns the crop as a new bitmap.
        /// </summary>
        public IBitmap ClipToMask()
        {
            var width = Width;
            var height = Height;

            using (var colorSpace = CGColorSpace.CreateDeviceRGB())
            using (var context = new CGBitmapContext(null, width, height, 8, width * 4, colorSpace, CGImageAlphaInfo.PremultipliedLast))
            {
                context.DrawImage(new CGRect(0, 0, width, height), Image);

                int? leftmost = null;
                int? rightmost = null;
                int? topmost = null;
                int? bottommost = null;
                int index = 0;
                var data = new byte[width * height * 4];
                // Copies the native buffer into a managed array once so the scan can index it
                // directly. index is the pixel offset of the start of row y.
                Marshal.Copy(context.Data, data, 0, data.Length);

                for (var y = 0; y < height; y++)
                {
                    for (var x = 0; x < width; x++)
                    {
                        var posn = index + x;
                        var pixel = posn * 4;
                        if (data[pixel] > 0)
                        {
                            if (leftmost == null || x < leftmost) leftmost = x;
                            if (rightmost == null || x > rightmost) rightmost = x;
                            if (topmost == null || y < topmost) topmost = y;
                            if (bottommost == null || y > bottommost) bottommost = y;
                        }
                    }

                    index += width;
                }

                // leftmost, topmost, width, height

                var crop_width = 1 + rightmost.GetValueOrDefault() - leftmost.GetValueOrDefault();
                // If no pixel qualified, every bound defaults to 0 and the width comes out as 1. A
                // true one-column hit also gives 1, and both cases fall back to the full width.
                // Example: hits in columns 3 to 7 give 1 + 7 - 3 = 5.
                if (crop_width == 1) crop_width = width;

                var crop_height = 1 + bottommost.GetValueOrDefault() - topmost.GetValueOrDefault();
                // Same rule for rows: a result of 1 means the full height.
                if (crop_height == 1) crop_height = height;

                var cropRect = new CGRect(leftmost.GetValueOrDefault(), topmost.GetValueOrDefault(), crop_width, crop_height);
                var fullRect = new CGRect(0, 0, crop_width, crop_height);

                using (var cropContext = new CGBitmapContext(null, crop_width, crop_height, 8, crop_width * 4, colorSpace, CGImageAlphaInfo.PremultipliedLast))
                {
                    // WithImageInRect cuts cropRect out of the drawn image, and the piece is drawn
                    // to fill a context of exactly that size.
                    cropContext.DrawImage(fullRect, context.ToImage().WithImageInRect(cropRect));

                    var nsimg = new NSImage(cropContext.ToImage(), new CGSize(crop_width, crop_height));
                    // Goes through NSImage and ToBitmap, which wraps the NSImage's CGImage in a
                    // new MacBitmap.
                    return nsimg.ToBitmap();
                }
            }
        }

        /// <summary>
        /// Repeats the image from the origin in steps of its own size; the last row and column are
        /// cut to the remaining space.
        /// </summary>
        public IBitmap Tile(int width, int height)
        {
            int pixel_left = 0;
            int pixel_top = 0;
            using (var colorSpace = CGColorSpace.CreateDeviceRGB())
            using (var context = new CGBitmapContext(null, width, height, 8, 4 * width, colorSpace, CGImageAlphaInfo.PremultipliedLast))
            {
                while (pixel_top < height)
                {
                    // Example: a 32 pixel tall image in 80 rows gives rows at 0, 32 and 64, the
                    // last only 16 high, after which the loop ends at exactly 80. Columns step the
                    // same way.
                    var sub_height = (int)Math.Min((long)Image.Height, height - pixel_top);
                    pixel_left = 0;
                    while (pixel_left < width)
                    {
                        var sub_width = (int)Math.Min((long)Image.Width, width - pixel_left);
                        // The rect is always the full image size. Whatever falls past the
                        // context's edge is not in the bitmap, and that is what cuts the last row
                        // and column.
                        var rect = new CGRect(pixel_left, pixel_top, Image.Width, Image.Height);
                        context.DrawImage(rect, Image);
                        pixel_left += sub_width;
                    }

                    pixel_top += sub_height;
                }

                return new MacBitmap(context.ToImage());
            }
        }

        /// <summary>
        /// Finds the bitmap with the largest area and scales every bitmap, the largest included, to
        /// that size. They are drawn in sequence order, so later ones cover earlier ones where
        /// opaque. A null or empty sequence leaves the image unchanged. On equal areas the stable
        /// sort keeps the first one.
        /// </summary>
        public void LoadComposite(System.Collections.Generic.IEnumerable<IBitmap> bmps)
        {
            if (bmps == null || bmps.Any() == false) return;

            var bmparr = bmps.ToArray();
            var max = bmps
                .OrderByDescending(x => x.Width * x.Height)
                .Select(x => new CGRect(0, 0, x.Width, x.Height))
                .FirstOrDefault();

            // find the largest
            // load one and resize the others to match
            // create a bitmaocontext with same dimensions
            // and integrate the bitmaps
            var width = (int)max.Width;
            var height = (int)max.Height;

            using (var colorSpace = CGColorSpace.CreateDeviceRGB())
            using (var context = new CGBitmapContext(null, width, height, 8, 4 * width, colorSpace, CGImageAlphaInfo.PremultipliedLast))
            {
                context.SetBlendMode(CGBlendMode.Normal);
                foreach (var bmp in bmparr)
                {
                    // Resize returns an IBitmap; ToCGImage brings a non-Mac result over through
                    // PNG bytes.
                    var img = bmp.Resize(width, height).ToCGImage();
                    context.DrawImage(new CGRect(0, 0, width, height), img);
                }

                image = context.ToImage();
            }
        }

        /// <summary>
        /// Expects tightly packed RGB input of bpp bytes a pixel (its first three are read),
        /// width*height*bpp bytes, with no row padding.
        /// </summary>
        public void LoadPixels(int width, int height, byte[] pixels, int bpp)
        {
            // Each destination pixel gets the first three source bytes and keeps a zero fourth
            // byte, which NoneSkipLast ignores, so the result is opaque. Example: width 2, bpp 3,
            // pixel (1,1) copies from index 9 to index 12.
            var data = new byte[width * height * 4];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    var srcIndex = y * width * bpp + x * bpp;
                    var dstIndex = y * width * 4 + x * 4;
                    Array.Copy(pixels, srcIndex, data, dstIndex, 3);
                }
            }

            using (var colorSpace = CGColorSpace.CreateDeviceRGB())
            using (var context = new CGBitmapContext(null, width, height, 8, 4 * width, colorSpace, CGImageAlphaInfo.NoneSkipLast))
            {
                // Fills the context's own memory before ToImage takes the image from it.
                Marshal.Copy(data, 0, context.Data, data.Length);
                image = context.ToImage();
            }
        }


        /// <summary>
        /// Redraws the image into a context without alpha and keeps the result, so HasAlpha returns
        /// false afterwards.
        /// </summary>
        public void DropAlphaChannel()
        {
            var width = Width;
            var height = Height;

            // create a dest context with no alpha
            using (var color = CGColorSpace.CreateDeviceRGB())
            using (var destContext = new CGBitmapContext(null, width, height, 8, 4 * width, color, CGImageAlphaInfo.NoneSkipLast))
            {
                // draw the source image into the new context
                destContext.DrawImage(new CGRect(0, 0, width, height), Image);

                image = destContext.ToImage();
            }
        }

        /// <summary>
        /// Disposes only the image held at the time of the call.
        /// </summary>
        public void Dispose()
        {
            image?.Dispose();
        }

        /// <summary>
        /// Any alpha layout other than the three no-alpha ones counts as having alpha. A null image
        /// has none.
        /// </summary>
        public bool HasAlpha()
        {
            if (image == null) return false;
            switch (image.AlphaInfo)
            {
                case CGImageAlphaInfo.None:
                case CGImageAlphaInfo.NoneSkipLast:
                case CGImageAlphaInfo.NoneSkipFirst:
                    return false;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Blurring is not provided here; every call throws NotSupportedException.
        /// </summary>
        public void Blur()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Produces a one-byte-a-pixel gray mask holding 1 where a pixel's alpha is above zero and
        /// 0 elsewhere. It uses the same alpha-at-offset-3 scan as SplitPngFileIntoRGBandAlpha.
        /// </summary>
        public IBitmap ReduceColors()
        {
            var graph_img = image;
            using (var colorSpace = CGColorSpace.CreateDeviceRGB())
            using (var graySpace = CGColorSpace.CreateGenericGray())
            // have to make sure that only the alpha channel is coming thru
            using (var ctx = new CGBitmapContext(null, graph_img.Width, graph_img.Height, 8, 4 * graph_img.Width, colorSpace, CGImageAlphaInfo.PremultipliedLast))
            using (var destctx = new CGBitmapContext(null, graph_img.Width, graph_img.Height, 8, graph_img.Width, graySpace, CGImageAlphaInfo.None))
            {
                ctx.DrawImage(new CGRect(0, 0, graph_img.Width, graph_img.Height), graph_img);

                var size = graph_img.Width * graph_img.Height;
                // Iterate the pixels to copy it
                for (int i = 0; i < size; i++)
                {
                    var SrcPixel = Marshal.ReadByte(ctx.Data, (i * 4) + 3);

                    Marshal.WriteByte(destctx.Data, i, (byte)(SrcPixel > 0 ? 1 : 0));
                }

                return new MacBitmap(destctx.ToImage());
            }
        }

        /// <summary>
        /// Returns one dictionary per column x, mapping row y to the alpha of each pixel whose
        /// alpha is below alphaThreshold; pixels at or above the threshold are absent. Example:
        /// with threshold 128, a pixel at column 3, row 5 with alpha 40 gives result[3][5] = 40.
        /// </summary>
        public Dictionary<int, byte>[] GetTransparentPixels(int alphaThreshold)
        {
            var transparent_pixels = new Dictionary<int, byte>[Width];
            for (int i = 0; i < Width; i++)
            {
                transparent_pixels[i] = new Dictionary<int, byte>();
            }

            using (var colorSpace = CGColorSpace.CreateDeviceRGB())
            using (var ctx = new CGBitmapContext(null, image.Width, image.Height, 8, 4 * image.Width, colorSpace, CGImageAlphaInfo.PremultipliedLast))
            {
                var graph_img = image;
                var const_pixels_wide = (int)graph_img.Width;
                var const_pixels_high = (int)graph_img.Height;

                ctx.DrawImage(new CGRect(0, 0, const_pixels_wide, const_pixels_high), graph_img);

                for (int j = 0; j < const_pixels_high; j++)
                {
                    var first_pixel = j * const_pixels_wide * 4;
                    int i = 0;
                    for (i = 0; i < const_pixels_wide; i++)
                    {
                        uint pixel = 0;
                        // Reads the pixel as a 32-bit int in native byte order. On the Mac's
                        // little-endian processors the fourth byte, alpha, is the high byte, so
                        // shifting right by 24 leaves just alpha, 0 to 255.
                        pixel = (uint)Marshal.ReadInt32(ctx.Data, first_pixel + 4 * i) >> 24;

                        if (pixel < alphaThreshold)
                        {
                            transparent_pixels[i][j] = (byte)pixel;
                        }
                    }
                }
            }

            return transparent_pixels;
        }

        /// <summary>
        /// Draws polygon outlines as 1 pixel white strokes on an opaque black texture and replaces
        /// the image with it. When there is more than one loop, the first is dropped. One
        /// coordinate unit is ppv = 64 pixels, x = 0 sits at the texture's horizontal middle, and Z
        /// is not read. loops and each loop must be non-empty, since Max throws on an empty
        /// sequence.
        /// </summary>
        public void DrawCutouts(Vector3[][] loops)
        {
            if (loops.Count() > 1)
            {
                loops = loops.Skip(1).ToArray();
            }

            var ppv = 64;
            var maxX = loops.Select(x => x.Max(y => y.X)).Max();
            var maxY = loops.Select(x => x.Max(y => y.Y)).Max();
            // Example: max X 2.3 gives net_w 4, tex_w 256 and offsetX 128. Max Y 1.5 rounds up to
            // 2 and is raised to the minimum of 3, so tex_h is 192. Vertex (1, 1) is then plotted
            // at (192, 64).
            var net_w = (int)Math.Ceiling(maxX) + 1;
            var net_h = (int)Math.Max(3d, Math.Ceiling(maxY));
            var tex_w = ppv * net_w;
            var tex_h = ppv * net_h;
            var offsetX = tex_w / 2f;

            using (var colorSpace = CGColorSpace.CreateDeviceRGB())
            using (var c = new CGBitmapContext(null, tex_w, tex_h, 8, 4 * tex_w, colorSpace, CGImageAlphaInfo.PremultipliedLast))
            {
                c.SetFillColor(NSColor.Black.CGColor);
                c.FillRect(new CGRect(0, 0, tex_w, tex_h));

                var stroke = NSColor.White.CGColor;

                foreach (var loop in loops)
                {
                    c.SetStrokeColor(stroke);
                    c.SetFillColor(stroke);

                    c.SetLineWidth(1);

                    c.BeginPath();

                    int i = 0;
                    foreach (var v in loop)
                    {
                        var x = offsetX + v.X * ppv;
                        var y = v.Y * ppv;

                        if (i == 0)
                        {
                            c.MoveTo(x, y);
                        }
                        else
                        {
                            c.AddLineToPoint(x, y);
                        }

                        i++;
                    }

                    // close path
                    c.ClosePath();
                    // Stroke mode draws only the closed outline; the inside of the loop stays
                    // black.
                    c.DrawPath(CGPathDrawingMode.Stroke);
                }

                image = c.ToImage();
            }
        }
    }

    /// <summary>
    /// Conversions between IBitmap, NSImage and CGImage for the Mac side.
    /// </summary>
    public static class MacBitmapExtensions
    {
        public static IBitmap ToBitmap(this NSImage image)
        {
            return new MacBitmap(image.CGImage);
        }

        /// <summary>
        /// A bitmap of the shared core (TC.CreateImage makes System.Drawing's) comes over through
        /// its PNG bytes.
        /// </summary>
        static MacBitmap AsMacBitmap(IBitmap image)
        {
            // Null and existing MacBitmap instances pass through without a copy.
            if (image == null || image is MacBitmap)
                return (MacBitmap)image;
            // Starts empty and decodes the other bitmap's PNG bytes, so the result is a separate
            // MacBitmap.
            var bitmap = new MacBitmap((CGImage)null);
            bitmap.LoadBytes(image.SaveBytes());
            return bitmap;
        }

        public static CGImage ToCGImage(this IBitmap image)
        {
            return AsMacBitmap(image)?.Image;
        }

        /// <summary>
        /// A null bitmap, or one with no image, gives an empty NSImage. Otherwise the NSImage's
        /// point size equals the pixel size.
        /// </summary>
        public static NSImage ToNSImage(this IBitmap image)
        {
            var cgimage = AsMacBitmap(image)?.Image;
            if (cgimage == null) return new NSImage();
            return new NSImage(cgimage, new CGSize(cgimage.Width, cgimage.Height));
        }
    }
}
