/*
 * Turns a bitmap's alpha, as read from its colors, into sparse 4x4 blocks per mipmap level, and
 * writes masks or decoded textures out as PNG. ExtractAlphaMipMaps resizes the image level by
 * level and hands each level to ExtractAlphaBlocks. ExtractAlphaBlocks returns a dictionary keyed
 * by block index that leaves out fully transparent blocks. WriteMask and WriteMask2 are separate
 * PNG writers: one for raw 32-bit pixel bytes, the other for a decoded texture stream.
 */
using SolneNia.Data.IO.Util;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace SolneNia.Images;

public class RLE
{
    public static List<Dictionary<uint, byte[]>> ExtractAlphaMipMaps(IBitmap bmp, int mipmap_count)
    {
        var wbmp = ((WindowsBitmap)bmp).Bitmap;
        return ExtractAlphaMipMaps(wbmp, mipmap_count);
    }

    public static List<Dictionary<uint, byte[]>> ExtractAlphaMipMaps(Bitmap bmp, int mipmap_count)
    {
        var mipmaps = new List<Dictionary<uint, byte[]>>();

        for (var i = 0; i < mipmap_count; i++)
        {
            if (i > 0)
            {
                // Each level halves the previous one, with a floor of 4 per side. With four
                // levels, 256x64 gives 256x64, 128x32, 64x16 and 32x8, while a 4x4 image stays at
                // 4x4.
                var newWidth = Math.Max(4, bmp.Width / 2);
                var newHeight = Math.Max(4, bmp.Height / 2);
                // The Bitmap constructor resamples the previous level, so each level derives from
                // the last one rather than from the original.
                bmp = new Bitmap(bmp, newWidth, newHeight);
            }

            var ablocks = ExtractAlphaBlocks(bmp);
            mipmaps.Add(ablocks);
        }

        return mipmaps;
    }

    public static Dictionary<uint, byte[]> ExtractAlphaBlocks(Bitmap bmp)
    {
        var source_width = bmp.Width;
        var source_height = bmp.Height;

        // Integer division drops partial blocks: a 10-pixel width gives 2 blocks, and columns 8
        // and 9 are never read.
        var x_4x4_blocks = source_width / 4;
        var y_4x4_blocks = source_height / 4;

        // for 4x4 definitions only
        // Black is interpreted as transparent and white as opaque; any other color uses its red channel as the alpha value.
        var four_by_four_blocks = new Dictionary<uint, byte[]>();

        var block_offset = 0;

        for (var y = 0; y < y_4x4_blocks; y++)
        {
            for (var x = 0; x < x_4x4_blocks; x++)
            {
                var og4a = new byte[16];
                var opaque_pixel_count = 0;
                for (var yb = 0; yb < 4; yb++)
                {
                    for (var xb = 0; xb < 4; xb++)
                    {
                        var iimage4x4 = (4 * x) + xb;
                        var jimage4x4 = (4 * y) + yb;
                        var color = bmp.GetPixel(iimage4x4, jimage4x4);
                        var a = color.A;

                        // Interpret Black as transparent RGB and White as opaque
                        var argb = (uint)color.ToArgb();
                        // The pixel's own alpha is ignored, so a translucent non-black, non-white
                        // color still takes its red byte as the value.
                        if (argb == 0xFF000000)
                            a = 0;
                        else if (argb == 0xFFFFFFFF)
                            a = 255;
                        else
                            a = color.R; // Luma for gray (same as RGB)

                        // Values are stored row by row within the block, at index yb*4+xb.
                        og4a[(yb * 4) + xb] = a;
                        opaque_pixel_count++;
                    }
                }

                // A block is stored only if some value is nonzero, so the dictionary is sparse.
                // Its key is the row-major block index, and skipped blocks still advance it: on a
                // 16x8 level, the first block of the second row has key 4.
                var has_opaque_pixels = !og4a.All(z => z == 0x00);
                if (has_opaque_pixels)
                    four_by_four_blocks[(uint)block_offset] = og4a;

                block_offset++;
            }
        }

        return four_by_four_blocks;
    }

    public static void ImportToRLES(Bitmap bmp, Bitmap mask_data, System.IO.Stream output)
    {
        var dds = TC.DDS.CompressImage(bmp.ToImage(), true, CompressOption.None);
        var ms = new MemoryStream(dds);
    }

    /// <summary>
    /// Decodes dds through tc.DecompressImage and returns that bitmap as PNG bytes in image.
    /// </summary>
    public static void WriteMask2(out byte[] image, System.IO.Stream dds, System.IO.Stream mask_stream)
    {
        TC tc = TC.DDS;
        using (var pngout = new MemoryStream())
        {
            tc.DecompressImage(dds)
            .ToBitmap().Save(pngout, ImageFormat.Png);
            pngout.Position = 0;
            image = pngout.ToArray();
        }

    }
    /// <summary>
    /// Copies bytes directly into a 32bpp ARGB bitmap, so they must be in B, G, R, A memory order
    /// and must not exceed width*height*4. Unpadded 32-bit rows let one copy fill row after row.
    /// </summary>
    public static void WriteMask(int width, int height, byte[] bytes, Stream output_mask)
    {
        var bmp = new Bitmap(width, height);
        var img_data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
        Marshal.Copy(bytes, 0, img_data.Scan0, bytes.Length);
        bmp.UnlockBits(img_data);
        bmp.Save(output_mask, ImageFormat.Png);
    }

}
