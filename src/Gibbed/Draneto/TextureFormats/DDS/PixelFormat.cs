using System.IO;
using Gibbed.IO;

namespace Gibbed.Draneto.TextureFormats.DDS
{
    /// <summary>
    /// The 32-byte pixel format block of a DDS header.
    /// </summary>
    public struct PixelFormat
    {
        /// <summary>
        /// Eight 4-byte words = 32 bytes.
        /// </summary>
        public const uint StructureSize = 32;

        public uint Size;
        public PixelFormatFlags Flags;
        public uint FourCC;
        public uint RGBBitCount;
        public uint RedBitMask;
        public uint GreenBitMask;
        public uint BlueBitMask;
        public uint AlphaBitMask;

        public void Serialize(Stream output, Endian endian = Endian.Little)
        {
            // The array order is the on-disk order and must stay in step with the reads in
            // Deserialize.
            foreach (var value in new[] { Size, (uint)Flags, FourCC, RGBBitCount, RedBitMask, GreenBitMask, BlueBitMask, AlphaBitMask })
                Header.WriteU32(output, value, endian);
        }

        public void Deserialize(Stream input, Endian endian = Endian.Little)
        {
            // Size is taken as stored and is not checked against StructureSize.
            Size = Header.ReadU32(input, endian);
            Flags = (PixelFormatFlags)Header.ReadU32(input, endian);
            FourCC = Header.ReadU32(input, endian);
            RGBBitCount = Header.ReadU32(input, endian);
            RedBitMask = Header.ReadU32(input, endian);
            GreenBitMask = Header.ReadU32(input, endian);
            BlueBitMask = Header.ReadU32(input, endian);
            AlphaBitMask = Header.ReadU32(input, endian);
        }
    }
}
