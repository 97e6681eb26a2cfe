/*
 * Converts textures between DXT5 DDS files and run-length files. ReadDDS splits a DDS into per-mip
 * arrays of 16-byte DXT5 blocks. Write classifies each block with Kind, groups equal kinds into
 * runs and spreads each block's bytes over separate sections. Read walks the commands and draws
 * bytes back from one cursor per section. WriteDDS wraps the rebuilt mips in a fresh header. Mask
 * textures travel as a second list of mips that only RLES carries. Badly shaped input throws
 * RLEImageException or InvalidDataException.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Gibbed.Draneto.TextureFormats.DDS;
using Gibbed.IO;
using SolneNia;
using SolneNia.Images;

namespace Gibbed.Draneto.TextureCompress
{
    /// <summary>
    /// Converts between DXT5 DDS textures and the game's run-length textures: RLE2 (one texture)
    /// and RLES (a texture and a mask texture, both DXT5).
    /// <para>
    /// Layout: FourCC DXT5, version (RLE2 or RLES), width and height (16 bits each), mip count (16
    /// bits), 16 zero bits; then per mip the offsets of its commands and of its colour endpoints,
    /// colour indices, alpha endpoints, alpha indices (and, for RLES, mask blocks); then those six
    /// sections, each holding every mip in turn. A command is 16 bits: the low two give the kind
    /// of a run of blocks and the rest its length. Kind 0 is clear blocks, which keep no data;
    /// kind 1 keeps whole blocks; kind 2 is opaque blocks, which keep their colour parts only.
    /// Under clear blocks no mask is kept.
    /// </para>
    /// </summary>
    public static class RLEUtilities
    {
        /// <summary>
        /// The bytes "DDS " read as a little-endian uint.
        /// </summary>
        private const uint DDSMagic = 0x20534444;
        /// <summary>
        /// A command keeps 14 bits for the length after the 2 kind bits. For example, 20000 clear
        /// blocks in a row are written as runs of 16383 and 3617.
        /// </summary>
        private const int MaxRun = 0x3FFF;

        /// <summary>
        /// These are the alpha halves that Read fills in for clear and opaque blocks, whose alpha
        /// bytes the format does not keep.
        /// </summary>
        private static readonly byte[] ClearAlpha = { 0x00, 0x05, 0, 0, 0, 0, 0, 0 };
        private static readonly byte[] OpaqueAlpha = { 0x00, 0x05, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

        /// <summary>
        /// A DDS texture (starting "DDS ") becomes RLE2; anything else is read as RLE2 and becomes
        /// a DDS texture.
        /// </summary>
        public static byte[] ConvertDDS(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                // Data shorter than four bytes skips this test and is parsed as RLE2.
                if (data.Length >= 4 && BitConverter.ToUInt32(data, 0) == DDSMagic)
                {
                    var (header, mips) = ReadDDS(data);
                    // A null mask list makes Write emit five sections, with no mask section.
                    Write(output, FourCC.RLE2, header.Width, header.Height, mips, null);
                }
                else
                {
                    using (var input = new MemoryStream(data))
                    {
                        // This path always reads little-endian, and an RLE2 has no mask list.
                        var (width, height, mips, _) = Read(input, Endian.Little, FourCC.RLE2);
                        WriteDDS(output, width, height, mips);
                    }
                }
                return output.ToArray();
            }
        }

        /// <summary>
        /// Writes the texture of an RLES as a DDS into diffuse and its mask as a PNG into mask.
        /// </summary>
        public static void ExportFromRLES(Stream input, Stream diffuse, Stream mask, Endian endian)
        {
            // Read demands RLES here, so masks is never null.
            var (width, height, mips, masks) = Read(input, endian, FourCC.RLES);
            WriteDDS(diffuse, width, height, mips);
            // The mask mips are rebuilt as a DDS in memory and rewound, so RLE.WriteMask2 reads
            // them from the start; the bytes it returns go to mask.
            using (var mask_dds = new MemoryStream())
            {
                WriteDDS(mask_dds, width, height, masks);
                mask_dds.Position = 0;
                RLE.WriteMask2(out var png, mask_dds, mask);
                mask.Write(png, 0, png.Length);
            }
        }

        /// <summary>
        /// Writes a DXT5 DDS texture and a mask picture, scaled to the texture's size, as an RLES.
        /// </summary>
        public static void ImportToRLES(byte[] dds, IBitmap mask, Stream output)
        {
            var (header, mips) = ReadDDS(dds);
            // The mask is only resized when its size differs from the texture's.
            var sized = mask.Width == header.Width && mask.Height == header.Height ? mask : mask.Resize(header.Width, header.Height);
            // The mask is compressed to DXT5 and split into mips like the texture; its header is
            // discarded.
            var (_, masks) = ReadDDS(TC.DDS.CompressImage(sized, true, CompressOption.None));
            // Write indexes masks by the texture's mip, so the mask needs at least as many mips;
            // any extra ones are ignored.
            if (masks.Count < mips.Count)
                throw new RLEImageException(RLEErrorCode.NoMipMaps, header);
            Write(output, FourCC.RLES, header.Width, header.Height, mips, masks);
        }

        /// <summary>
        /// Each dimension is halved per mip, rounded up to 4-pixel blocks and kept at one or more.
        /// For 256x64 at mip 3 this gives 8*2 = 16 blocks; at mip 7 the width is 2 and the height
        /// 0, giving 1*1 = 1.
        /// </summary>
        private static int BlockCount(int width, int height, int mip)
        {
            return Math.Max(1, ((width >> mip) + 3) / 4) * Math.Max(1, ((height >> mip) + 3) / 4);
        }

        /// <summary>
        /// The blocks of each mip of a DXT5 DDS texture.
        /// </summary>
        private static (Header, List<byte[]>) ReadDDS(byte[] data)
        {
            if (data.Length < 4 || BitConverter.ToUInt32(data, 0) != DDSMagic)
                throw new RLEImageException(RLEErrorCode.NotDDS);

            // The stream skips the magic, so Header.Deserialize starts on the header itself.
            using (var input = new MemoryStream(data, 4, data.Length - 4))
            {
                var header = new Header();
                header.Deserialize(input, Endian.Little);
                if ((header.PixelFormat.Flags & PixelFormatFlags.FourCC) == 0)
                    throw new RLEImageException(RLEErrorCode.BadPixelFormat, header);
                if (header.PixelFormat.FourCC != FourCC.DXT5)
                    throw new RLEImageException(RLEErrorCode.NotDXT5, header);
                if (header.MipMapCount == 0)
                    throw new RLEImageException(RLEErrorCode.NoMipMaps, header);
                // The run-length header stores width and height in 16 bits, and blocks cover 4x4
                // pixels.
                if (header.Width <= 0 || header.Height <= 0 || header.Width > ushort.MaxValue || header.Height > ushort.MaxValue
                    || header.Width % 4 != 0 || header.Height % 4 != 0)
                    throw new RLEImageException(RLEErrorCode.InvalidSize, header);

                var mips = new List<byte[]>();
                for (var mip = 0; mip < header.MipMapCount; mip++)
                {
                    var bytes = new byte[BlockCount(header.Width, header.Height, mip) * 16];
                    // Each DXT5 block is 16 bytes; ReadExactly throws EndOfStreamException if the
                    // file ends early.
                    input.ReadExactly(bytes);
                    mips.Add(bytes);
                }
                return (header, mips);
            }
        }

        private static void WriteDDS(Stream output, int width, int height, List<byte[]> mips)
        {
            // PitchOrLinearSize is the byte size of the top mip. The surface mipmap flag is set
            // only when there is more than one mip.
            var header = new Header
            {
                Size = Header.StructureSize,
                Flags = HeaderFlags.Texture | HeaderFlags.Mipmap | HeaderFlags.LinearSize,
                Width = width,
                Height = height,
                PitchOrLinearSize = (uint)mips[0].Length,
                MipMapCount = (uint)mips.Count,
                PixelFormat =
                {
                    Size = PixelFormat.StructureSize,
                    Flags = PixelFormatFlags.FourCC,
                    FourCC = FourCC.DXT5,
                },
                SurfaceFlags = mips.Count > 1 ? SurfaceFlags.Texture | SurfaceFlags.Mipmap : SurfaceFlags.Texture,
            };
            var magic = new byte[4];
            // The magic is written explicitly little-endian, whatever the machine's byte order.
            BinaryPrimitives.WriteUInt32LittleEndian(magic, DDSMagic);
            output.Write(magic, 0, 4);
            header.Serialize(output, Endian.Little);
            foreach (var mip in mips)
                output.Write(mip, 0, mip.Length);
        }

        /// <summary>
        /// 0 when every alpha of the DXT5 block is 0, 2 when every one is 255, else 1.
        /// </summary>
        private static int Kind(byte[] blocks, int offset)
        {
            // A DXT5 alpha half is two endpoints followed by 48 bits of 3-bit indices, low bits
            // first.
            int a0 = blocks[offset], a1 = blocks[offset + 1];
            ulong indices = 0;
            for (var i = 0; i < 6; i++)
                indices |= (ulong)blocks[offset + 2 + i] << (8 * i);
            bool clear = true, opaque = true;
            for (var i = 0; i < 16; i++)
            {
                var k = (int)(indices >> (3 * i)) & 7;
                // This is the DXT5 alpha palette. When a0 > a1, indices 2 to 7 interpolate in
                // sevenths; otherwise 2 to 5 interpolate in fifths, and 6 and 7 mean 0 and 255.
                // For example, a0=255, a1=0, k=2 gives (6*255)/7 = 218.
                var v = k == 0 ? a0 : k == 1 ? a1
                    : a0 > a1 ? ((8 - k) * a0 + (k - 1) * a1) / 7
                    : k == 6 ? 0 : k == 7 ? 255 : ((6 - k) * a0 + (k - 1) * a1) / 5;
                clear &= v == 0;
                opaque &= v == 255;
            }
            return clear ? 0 : opaque ? 2 : 1;
        }

        private static void Write(Stream output, uint version, int width, int height, List<byte[]> mips, List<byte[]> masks)
        {
            var sectionCount = masks == null ? 5 : 6;
            // commands, colour endpoints, colour indices, alpha endpoints, alpha indices, masks
            var sections = Enumerable.Range(0, 6).Select(_ => new MemoryStream()).ToArray();
            // These are the offsets of each mip within each section, relative to the section's
            // start; Write turns them absolute later.
            var offsets = new int[mips.Count, 6];

            for (var mip = 0; mip < mips.Count; mip++)
            {
                // All six are recorded even for RLE2, but only sectionCount of them are written.
                for (var s = 0; s < 6; s++)
                    offsets[mip, s] = (int)sections[s].Length;

                var blocks = mips[mip];
                var count = blocks.Length / 16;
                var kind = -1;
                var run = 0;
                // The loop runs one step past the last block with kind -1, so the final run is
                // flushed. The first pass has run 0, so the starting kind -1 is never emitted.
                for (var i = 0; i <= count; i++)
                {
                    var k = i < count ? Kind(blocks, i * 16) : -1;
                    // A new command starts when the kind changes or the run reaches MaxRun.
                    if (k != kind || run == MaxRun)
                    {
                        if (run > 0)
                            WriteU16(sections[0], (ushort)(run << 2 | kind), Endian.Little);
                        kind = k;
                        run = 0;
                    }
                    if (i == count)
                        break;
                    run++;
                    // Clear blocks keep nothing but their share of a command, not even a mask.
                    if (k == 0)
                        continue;
                    // A DXT5 block is alpha endpoints (bytes 0-1), alpha indices (2-7), colour
                    // endpoints (8-11) and colour indices (12-15).
                    sections[1].Write(blocks, i * 16 + 8, 4);
                    sections[2].Write(blocks, i * 16 + 12, 4);
                    // Opaque blocks drop their alpha; Read rebuilds it from OpaqueAlpha.
                    if (k == 1)
                    {
                        sections[3].Write(blocks, i * 16, 2);
                        sections[4].Write(blocks, i * 16 + 2, 6);
                    }
                    // The mask block at the same index is kept for kind 1 and kind 2 blocks.
                    if (masks != null)
                        sections[5].Write(masks[mip], i * 16, 16);
                }
            }

            // The header is 16 bytes of fixed fields plus one 32-bit offset per mip per section;
            // an RLES with 3 mips has 16+3*6*4 = 88 bytes.
            var headerSize = 16 + mips.Count * sectionCount * 4;
            var start = new int[6];
            start[0] = headerSize;
            // Sections follow the header back to back, so a stored offset is the section's start
            // plus the mip's offset within it.
            for (var s = 1; s < 6; s++)
                start[s] = start[s - 1] + (int)sections[s - 1].Length;

            WriteU32(output, FourCC.DXT5, Endian.Little);
            WriteU32(output, version, Endian.Little);
            WriteU16(output, (ushort)width, Endian.Little);
            WriteU16(output, (ushort)height, Endian.Little);
            WriteU16(output, (ushort)mips.Count, Endian.Little);
            WriteU16(output, 0, Endian.Little);
            // Offsets are written mip by mip, with every section of a mip in turn.
            for (var mip = 0; mip < mips.Count; mip++)
                for (var s = 0; s < sectionCount; s++)
                    WriteU32(output, (uint)(start[s] + offsets[mip, s]), Endian.Little);
            for (var s = 0; s < sectionCount; s++)
                sections[s].WriteTo(output);
        }

        private static (int, int, List<byte[]>, List<byte[]>) Read(Stream input, Endian endian, uint version)
        {
            // The rest of the input is read into memory, so offsets count from the input's
            // position at this call and serve as array indexes.
            var data = new byte[input.Length - input.Position];
            input.ReadExactly(data);
            using (var s = new MemoryStream(data))
            {
                if (ReadU32(s, endian) != FourCC.DXT5)
                    throw new RLEImageException(RLEErrorCode.NotDXT5);
                // A wrong version throws InvalidDataException rather than RLEImageException.
                if (ReadU32(s, endian) != version)
                    throw new InvalidDataException("not an " + (version == FourCC.RLES ? "RLES" : "RLE2") + " texture");
                int width = ReadU16(s, endian), height = ReadU16(s, endian), mipCount = ReadU16(s, endian);
                ReadU16(s, endian);

                var sectionCount = version == FourCC.RLES ? 6 : 5;
                // The extra row at mipCount holds the end bound of each section's last mip.
                var offsets = new int[mipCount + 1, 6];
                for (var mip = 0; mip < mipCount; mip++)
                    for (var sec = 0; sec < sectionCount; sec++)
                        offsets[mip, sec] = (int)ReadU32(s, endian);
                // each section ends where the next section's first mip starts; the last at the end
                for (var sec = 0; sec < 6; sec++)
                    offsets[mipCount, sec] = sec + 1 < sectionCount ? offsets[0, sec + 1] : data.Length;

                var mips = new List<byte[]>();
                var masks = version == FourCC.RLES ? new List<byte[]>() : null;
                for (var mip = 0; mip < mipCount; mip++)
                {
                    var count = BlockCount(width, height, mip);
                    var blocks = new byte[count * 16];
                    // The mask buffer is filled and kept only when masks is not null.
                    var mask = new byte[count * 16];
                    var at = new int[6];
                    // Each cursor starts at this mip's offset in its section and advances through
                    // Take.
                    for (var sec = 0; sec < 6; sec++)
                        at[sec] = offsets[mip, sec];
                    var block = 0;
                    // Only the command section's bounds end the loop: the next mip's start, or the
                    // end row for the last mip.
                    while (at[0] < offsets[mip + 1, 0])
                    {
                        s.Position = at[0];
                        var command = ReadU16(s, endian);
                        at[0] += 2;
                        var kind = command & 3;
                        var run = command >> 2;
                        // Kind 3 is undefined, and a run past the mip's block count would overrun
                        // the buffers.
                        if (kind == 3 || block + run > count)
                            throw new InvalidDataException("bad run-length command");
                        for (var i = 0; i < run; i++, block++)
                        {
                            var b = block * 16;
                            if (kind == 0)
                            {
                                // The colour half of a clear block stays zero from the fresh
                                // array.
                                Array.Copy(ClearAlpha, 0, blocks, b, 8);
                                continue;
                            }
                            Take(data, at, 1, blocks, b + 8, 4);
                            Take(data, at, 2, blocks, b + 12, 4);
                            if (kind == 1)
                            {
                                Take(data, at, 3, blocks, b, 2);
                                Take(data, at, 4, blocks, b + 2, 6);
                            }
                            else
                            {
                                Array.Copy(OpaqueAlpha, 0, blocks, b, 8);
                            }
                            if (masks != null)
                                Take(data, at, 5, mask, b, 16);
                        }
                    }
                    // The commands must cover every block of the mip exactly.
                    if (block != count)
                        throw new InvalidDataException("run-length commands do not cover the texture");
                    mips.Add(blocks);
                    masks?.Add(mask);
                }
                return (width, height, mips, masks);
            }
        }

        private static void Take(byte[] data, int[] at, int section, byte[] target, int offset, int length)
        {
            // Array.Copy throws if a corrupt offset points past the data.
            Array.Copy(data, at[section], target, offset, length);
            at[section] += length;
        }

        private static ushort ReadU16(Stream s, Endian endian)
        {
            Span<byte> b = stackalloc byte[2];
            s.ReadExactly(b);
            // The byte order comes from the caller; Write always passes little-endian.
            return endian == Endian.Little ? BinaryPrimitives.ReadUInt16LittleEndian(b) : BinaryPrimitives.ReadUInt16BigEndian(b);
        }

        private static uint ReadU32(Stream s, Endian endian)
        {
            Span<byte> b = stackalloc byte[4];
            s.ReadExactly(b);
            return endian == Endian.Little ? BinaryPrimitives.ReadUInt32LittleEndian(b) : BinaryPrimitives.ReadUInt32BigEndian(b);
        }

        private static void WriteU16(Stream s, ushort value, Endian endian)
        {
            Span<byte> b = stackalloc byte[2];
            if (endian == Endian.Little) BinaryPrimitives.WriteUInt16LittleEndian(b, value);
            else BinaryPrimitives.WriteUInt16BigEndian(b, value);
            s.Write(b);
        }

        private static void WriteU32(Stream s, uint value, Endian endian)
        {
            Span<byte> b = stackalloc byte[4];
            if (endian == Endian.Little) BinaryPrimitives.WriteUInt32LittleEndian(b, value);
            else BinaryPrimitives.WriteUInt32BigEndian(b, value);
            s.Write(b);
        }
    }
}
