/*
 * Converts images to and from a JPEG-based thumbnail format that carries alpha separately.
 * Encoding writes the color as a quality-100 JPEG and splices in a custom segment after the JPEG's
 * first 12 bytes; that segment holds a grayscale PNG of the alpha channel. Decoding optionally
 * undoes an XOR wrapping, finds that segment at a fixed offset and merges the PNG back in as
 * alpha. The byte layout BMP2JNG writes fixes the offset TransformToPNG reads, so the two must
 * change together. The overrides connect both directions to the shared texture-compressor
 * interface.
 */
using SolneNia.Data.IO.Util;
using SolneNia.Logging;

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;

namespace SolneNia.Images;

public class JNGCompress : WindowsTextureCompress, ITextureCompress
{
    private static byte[] ExtractAlphaMaskBytes(Bitmap bitmap_original)
    {
        var rect = new Rectangle(0, 0, bitmap_original.Width, bitmap_original.Height);
        // Cloning into Format32bppArgb fixes the layout at 4 bytes per pixel whatever the source
        // format was. A 32-bit row needs no padding, so pixel i sits at byte i*4 with no stride
        // correction.
        using var b = bitmap_original.Clone(rect, PixelFormat.Format32bppArgb);
        var bmpData = b.LockBits(rect, ImageLockMode.ReadOnly, b.PixelFormat);
        int pixelCount = bmpData.Width * bmpData.Height;
        // Byte 3 of each 4-byte pixel is read; the clone is Format32bppArgb, so this is the alpha
        // byte of that layout.
        int offset = 3;
        // One byte per pixel in row-major order, matching the Gray8 buffer with stride equal to
        // width that BMP2JNG builds from it.
        byte[] colorgray = new byte[pixelCount];
        for (int i = 0; i < pixelCount; i++)
        {
            colorgray[i] = Marshal.ReadByte(bmpData.Scan0, (i * 4) + offset);
        }

        b.UnlockBits(bmpData);
        return colorgray;
    }

    /// <summary>
    /// Returns a new bitmap that keeps the source's colors and takes its alpha from the mask. Only
    /// the overlap of the two sizes is touched, though TransformToPNG rejects mismatched sizes
    /// before calling.
    /// </summary>
    private static Bitmap UpdateAlpha(Bitmap source, Bitmap alpha)
    {
        var result = new Bitmap(source); // 32-bit ARGB everywhere; libgdiplus's Clone keeps the source's format
        BitmapData bitmapData_result = result.LockBits(new Rectangle(0, 0, result.Width, result.Height), ImageLockMode.WriteOnly, result.PixelFormat);
        BitmapData bitmapData_Alpha = alpha.LockBits(new Rectangle(0, 0, alpha.Width, alpha.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        int width = Math.Min(result.Width, alpha.Width);
        int height = Math.Min(result.Height, alpha.Height);

        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                int alphaOffset = (y * bitmapData_Alpha.Stride) + (x * 4);
                int offset = (y * bitmapData_result.Stride) + (x * 4);
                // Reads byte 0 of the mask pixel, which is blue in 32bpp ARGB memory order; a gray
                // mask has equal channels, so this byte carries the gray level.
                byte alpha_data = Marshal.ReadByte(bitmapData_Alpha.Scan0, alphaOffset);
                // A mask value of 0 clears the whole pixel to transparent black, and 255 leaves
                // the decoded pixel unchanged. Any value in between replaces only the alpha byte,
                // so mask 128 over an opaque red pixel yields red at alpha 128.
                if (alpha_data == 0)
                {
                    Marshal.WriteInt32(bitmapData_result.Scan0, offset, 0);
                }
                else if (alpha_data < 255)
                {
                    Marshal.WriteByte(bitmapData_result.Scan0, offset + 3, alpha_data);
                }
            }
        }

        alpha.UnlockBits(bitmapData_Alpha);
        result.UnlockBits(bitmapData_result);
        return result;
    }

    /// <summary>
    /// Convert BMP into TS4Thumbnail JNG.
    /// Applies the alpha channel from the input bmp, into a PNG, that replaces the alpha for the DDS, when converted back.
    /// </summary>
    /// <param name="path">Source BMP</param>
    /// <returns>TS4Thumbnail JNG</returns>
    public static byte[] BMP2JNG(string path)
    {
        return JNGCompress.BMP2JNG(((Bitmap)Image.FromFile(path)).ToImage());
    }

    /// <summary>
    /// Convert a bitmap into a TS4Thumbnail JNG.
    /// </summary>
    /// <param name="b">Source bitmap</param>
    /// <returns>TS4Thumbnail JNG</returns>
    public static byte[] BMP2JNG(IBitmap b)
    {

        // The cast requires a WindowsBitmap; any other IBitmap throws InvalidCastException.
        var bitmap = ((WindowsBitmap)b).Bitmap;
        using (var ms = new MemoryStream())
        {
            using (var rlefile = new MemoryStream())
            {
                using (var rlefile2 = new MemoryStream())
                {
                    // A JPEG holds no alpha, so the color goes into a quality-100 JPEG here and
                    // the alpha is written separately as a PNG below.
                    var jpg = new JpegBitmapEncoder();
                    jpg.QualityLevel = 100;
                    using (var mm = new MemoryStream())
                    {
                        // The bitmap is serialized and decoded again as a WPF BitmapImage because
                        // the WPF encoders take BitmapSource frames, not System.Drawing bitmaps.
                        b.SaveStream(mm);
                        mm.Position = 0;
                        var bytesource = new BitmapImage();
                        bytesource.BeginInit();
                        bytesource.StreamSource = mm;
                        bytesource.EndInit();
                        jpg.Frames.Add(BitmapFrame.Create(bytesource));
                        jpg.Save(rlefile);
                    }

                    rlefile.Position = 0;

                    var mask = ExtractAlphaMaskBytes(bitmap);
                    var width = b.Width;
                    var height = b.Height;

                    var png = new PngBitmapEncoder();


                    // Stride equals width because Gray8 uses one byte per pixel, which matches the
                    // mask's width*height length.
                    var mask_bmp = BitmapSource.Create(width, height, 96, 96, System.Windows.Media.PixelFormats.Gray8, BitmapPalettes.Gray256, mask, width);
                    png.Frames.Add(BitmapFrame.Create(mask_bmp));
                    png.Save(rlefile2);
                    rlefile2.Position = 0;

                    var jpg_rle = new BinaryStreamWrapper(rlefile);
                    var wrapper = new BinaryStreamWrapper(ms);

                    // The first 12 JPEG bytes are copied unchanged and the custom fields follow
                    // them. The jpg_rle reader stays at offset 12, so the final ReadBytes
                    // continues from there.
                    wrapper.Write(jpg_rle.ReadBytes(12));
                    var png_size = (int)rlefile2.Length;

                    // The 12 copied bytes, these two words and the 2-byte marker make 22 bytes;
                    // the length field brings the total to 24, the offset where TransformToPNG
                    // looks for the identifier.
                    wrapper.Write(0x01000001u);

                    wrapper.Write(0x00000100u);

                    wrapper.Write((ushort)0xE0FF);

                    // particular section size - from here until next CRC
                    var particuar_section_size = (int)(rlefile2.Length + 10);
                    // The 10 counts this 2-byte field, the 4-byte identifier and the 4-byte size.
                    // The shift-or swaps the low two bytes: a 1000-byte PNG gives 1010 (0x03F2),
                    // which becomes 0x3F203, and the ushort cast keeps 0xF203.
                    particuar_section_size = (particuar_section_size << 8) | (particuar_section_size >> 8);
                    wrapper.Write((ushort)particuar_section_size);

                    // ALFA chunk identifier
                    wrapper.Write(0x41464C41u);

                    // png_size 
                    wrapper.Write(png_size, ByteOrder.BigEndian);

                    // write PNGish
                    wrapper.Write(rlefile2.ToArray());

                    // write remainder, presumably EOF
                    wrapper.Write(jpg_rle.ReadBytes((int)(rlefile.Length - 12)));
                    wrapper.BaseStream.Position = 0;
                    // ToArray copies the whole buffer regardless of Position, so the reset above
                    // does not change the result.
                    return ms.ToArray();
                }
            }
        }
    }

    /// <summary>
    /// Convert a TS4Thumbnails JNG image to a bitmap.
    /// </summary>
    /// <param name="data">Source JNG</param>
    /// <returns>Bitmap</returns>
    public static IBitmap JNG2BMP(byte[] data)
    {
        return TransformToPNG(data).ToImage();
    }

    /// <summary>
    /// Convert a TS4Thumbnails JNG image to a PNG.
    /// </summary>
    /// <param name="data">Source JNG</param>
    /// <param name="s">Target PNG stream</param>
    public static void JNG2PNG(byte[] data, Stream s)
    {
        TransformToPNG(data).Save(s, ImageFormat.Png);
    }

    /// <summary>
    /// Any failure here is logged and replaced by a blank 128x128 bitmap instead of being thrown,
    /// including a size mismatch between JPEG and mask.
    /// </summary>
    public static Bitmap TransformToPNG(byte[] data)
    {
        try
        {
            Bitmap result = null;
            // If the first four bytes, read little-endian, differ from this signature, the data is
            // treated as wrapped and passed through UnXOR first.
            if (BitConverter.ToUInt32(data, 0) != 0xE0FFD8FF)
            {
                data = UnXOR(data);
            }

            // In the first strip, there is a JPEG image
            using (var jpeg_main_stream = new MemoryStream(data))
            using (var jpeg_image = new Bitmap(jpeg_main_stream))
            {
                // Look for the custom chunk after the JPEG header
                var bis = new BinaryStreamWrapper(jpeg_main_stream);
                // Constructing the Bitmap has read from the stream, so the position is rewound
                // before the fixed 24-byte prefix is skipped.
                jpeg_main_stream.Position = 0;
                bis.ReadBytes(24);
                // If the identifier is not at that offset, result stays null and the whole buffer
                // is decoded below as an ordinary image with no separate alpha.
                if (bis.ReadUInt32() == 0x41464C41)
                {
                    //The custom chunk contains a transcoded PNG
                    var png_data_size = bis.ReadInt32(ByteOrder.BigEndian);
                    // The size is stored big-endian, as BMP2JNG writes it.
                    using (var png_stream = new MemoryStream(bis.ReadBytes(png_data_size)))
                    using (var alpha_mask = new Bitmap(png_stream))
                    {
                        if (jpeg_image.Width != alpha_mask.Width || jpeg_image.Height != alpha_mask.Height)
                            throw new InvalidDataException("Not a proper TS4 Thumbnail image");

                        result = UpdateAlpha(jpeg_image, alpha_mask);
                    }
                }
            }

            if (result == null)
            {
                // The stream is left open because a GDI+ Bitmap needs its source stream for its
                // lifetime.
                result = new Bitmap(new MemoryStream(data));
            }
            return result;
        }
        catch (Exception ex)
        {
            BRADATOLog.Instance.Log(ex);
            return new Bitmap(128, 128);
        }
    }

    /// <summary>
    /// Reads a 4-byte little-endian count, skips five 32-bit header words, then XORs the next count
    /// bytes with the 8-byte key, using key[i % 8] for byte i. The result holds only the payload,
    /// without the 24 header bytes. If fewer than count bytes remain, the loop throws, and
    /// TransformToPNG catches it.
    /// </summary>
    public static byte[] UnXOR(byte[] data)
    {
        using (var stream = new MemoryStream(data))
        {
            var br = new BinaryReader(stream);
            var count = br.ReadInt32();
            var header = new uint[5];
            for (var i = 0; i < header.Length; i++)
            {
                header[i] = br.ReadUInt32();
            }

            var key = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            var buffer = br.ReadBytes(count);
            var result = new byte[buffer.Length];
            for (var i = 0; i < count; i++)
            {
                result[i] = (byte)(buffer[i] ^ key[i % key.Length]);
            }

            return result;
        }
    }

    public override IBitmap DecompressImage(byte[] buffer, bool fast = false)
    {
        return JNGCompress.JNG2BMP(buffer);
    }
    public override IBitmap DecompressImage(string filename, bool fast = false)
    {
        using (var fi = File.OpenRead(filename))
        {
            return DecompressImage(fi);
        }
    }
    /// <summary>
    /// Reads the stream from position 0, so it must be seekable and report Length; the caller's
    /// current position is discarded.
    /// </summary>
    public override IBitmap DecompressImage(Stream stream, bool fast = false)
    {
        stream.Position = 0;
        var buffer = new byte[stream.Length];
        stream.Read(buffer, 0, buffer.Length);
        return JNG2BMP(buffer);
    }

    /// <summary>
    /// Neither requiresAlpha nor option is consulted; the output always carries the alpha segment.
    /// </summary>
    public override byte[] CompressImage(IBitmap bmp, bool requiresAlpha = false, CompressOption option = CompressOption.None)
    {
        return BMP2JNG(bmp);
    }
    public override byte[] CompressImage(string file)
    {
        return BMP2JNG(((Bitmap)System.Drawing.Image.FromFile(file)).ToImage());
    }
}
