using System;
using System.IO;
using Gibbed.IO;
using DDS = Gibbed.Draneto.TextureFormats.DDS;

namespace Gibbed.Draneto.TextureShuffle
{
    /// <summary>
    /// DST textures are DDS textures whose blocks are shuffled: each part of a block (for DXT5 the
    /// 2 bytes of alpha endpoints, the 6 of alpha indices, the 4 of colour endpoints and the 4 of
    /// colour indices) is gathered with the same part of every other block, all mips together,
    /// and the FourCC reads DST1, DST3 or DST5 instead of DXT1, DXT3 or DXT5.
    /// </summary>
    public static class DSTUtilities
    {
        private const int HeaderEnd = 4 + (int)DDS.Header.StructureSize;

        /// <summary>
        /// shuffle true turns a DXT texture into a DST one, false a DST texture into a DXT one; other
        /// textures come back as they are.
        /// </summary>
        public static byte[] ConvertDDS(byte[] data, bool shuffle)
        {
            if (data.Length < HeaderEnd)
                return data;

            var header = new DDS.Header();
            using (var ms = new MemoryStream(data, 4, data.Length - 4))
                header.Deserialize(ms, Endian.Little);

            int[] parts;
            uint target;
            switch (header.PixelFormat.FourCC)
            {
                case DDS.FourCC.DXT1 when shuffle:
                case DDS.FourCC.DST1 when !shuffle:
                    parts = new[] { 4, 4 };
                    target = shuffle ? DDS.FourCC.DST1 : DDS.FourCC.DXT1;
                    break;
                case DDS.FourCC.DXT3 when shuffle:
                case DDS.FourCC.DST3 when !shuffle:
                    parts = new[] { 8, 4, 4 };
                    target = shuffle ? DDS.FourCC.DST3 : DDS.FourCC.DXT3;
                    break;
                case DDS.FourCC.DXT5 when shuffle:
                case DDS.FourCC.DST5 when !shuffle:
                    parts = new[] { 2, 6, 4, 4 };
                    target = shuffle ? DDS.FourCC.DST5 : DDS.FourCC.DXT5;
                    break;
                default:
                    return data;
            }

            var result = (byte[])data.Clone();
            // the FourCC sits 84 bytes into the file: magic, 18 header words, pixel format size and flags
            BitConverter.TryWriteBytes(result.AsSpan(4 + 72 + 8), target);

            var blockSize = 0;
            foreach (var part in parts)
                blockSize += part;
            var count = (data.Length - HeaderEnd) / blockSize;

            // Part p of block b sits at b * blockSize + inBlock in a DXT texture, and at
            // sectionStart + b * part in a DST one.
            int inBlock = 0, sectionStart = 0;
            foreach (var part in parts)
            {
                for (var b = 0; b < count; b++)
                {
                    var dxt = HeaderEnd + b * blockSize + inBlock;
                    var dst = HeaderEnd + sectionStart + b * part;
                    if (shuffle)
                        Array.Copy(data, dxt, result, dst, part);
                    else
                        Array.Copy(data, dst, result, dxt, part);
                }
                inBlock += part;
                sectionStart += count * part;
            }
            return result;
        }
    }
}
