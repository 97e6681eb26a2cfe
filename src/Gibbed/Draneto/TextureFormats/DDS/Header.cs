using System;
using System.Buffers.Binary;
using System.IO;
using Gibbed.IO;

namespace Gibbed.Draneto.TextureFormats.DDS
{
    /// <summary>
    /// The 124-byte DDS header that follows the "DDS " magic. The reserved words are written as
    /// zeroes and skipped on reading.
    /// </summary>
    public struct Header
    {
        /// <summary>
        /// 7 words (28 bytes) + 11 reserved words (44) + pixel format (32) + 2 flag words (8) + 3
        /// reserved words (12) = 124. The 4-byte magic is not counted.
        /// </summary>
        public const uint StructureSize = 124;

        /// <summary>
        /// Serialize writes Size as given, and Deserialize does not check it against StructureSize.
        /// </summary>
        public uint Size;
        public HeaderFlags Flags;
        public int Height;
        public int Width;
        public uint PitchOrLinearSize;
        public uint Depth;
        public uint MipMapCount;
        public PixelFormat PixelFormat;
        public SurfaceFlags SurfaceFlags;
        public CubemapFlags CubemapFlags;

        public void Serialize(Stream output, Endian endian = Endian.Little)
        {
            WriteU32(output, Size, endian);
            WriteU32(output, (uint)Flags, endian);
            // A negative Height or Width is written as its two's-complement bits and reads back as
            // the same int.
            WriteU32(output, (uint)Height, endian);
            WriteU32(output, (uint)Width, endian);
            WriteU32(output, PitchOrLinearSize, endian);
            WriteU32(output, Depth, endian);
            WriteU32(output, MipMapCount, endian);
            // Eleven reserved words are written as zeroes, which puts the pixel format at byte 72
            // of the header.
            output.Write(new byte[11 * 4], 0, 11 * 4);
            PixelFormat.Serialize(output, endian);
            WriteU32(output, (uint)SurfaceFlags, endian);
            WriteU32(output, (uint)CubemapFlags, endian);
            output.Write(new byte[3 * 4], 0, 3 * 4);
        }

        public void Deserialize(Stream input, Endian endian = Endian.Little)
        {
            Size = ReadU32(input, endian);
            Flags = (HeaderFlags)ReadU32(input, endian);
            Height = (int)ReadU32(input, endian);
            Width = (int)ReadU32(input, endian);
            PitchOrLinearSize = ReadU32(input, endian);
            Depth = ReadU32(input, endian);
            MipMapCount = ReadU32(input, endian);
            // Skipping by Position needs a seekable stream. The reserved words are dropped, so a
            // read-then-write round trip zeroes them.
            input.Position += 11 * 4;
            PixelFormat.Deserialize(input, endian);
            SurfaceFlags = (SurfaceFlags)ReadU32(input, endian);
            CubemapFlags = (CubemapFlags)ReadU32(input, endian);
            input.Position += 3 * 4;
        }

        internal static uint ReadU32(Stream input, Endian endian)
        {
            Span<byte> b = stackalloc byte[4];
            // A stream with fewer than 4 bytes left makes ReadExactly throw instead of returning a
            // partial value.
            input.ReadExactly(b);
            // Any value other than Endian.Little reads big-endian.
            return endian == Endian.Little ? BinaryPrimitives.ReadUInt32LittleEndian(b) : BinaryPrimitives.ReadUInt32BigEndian(b);
        }

        internal static void WriteU32(Stream output, uint value, Endian endian)
        {
            Span<byte> b = stackalloc byte[4];
            if (endian == Endian.Little)
                BinaryPrimitives.WriteUInt32LittleEndian(b, value);
            else
                BinaryPrimitives.WriteUInt32BigEndian(b, value);
            output.Write(b);
        }
    }
}
