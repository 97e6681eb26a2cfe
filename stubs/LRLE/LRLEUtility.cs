// Stand-in for the LRLE codec library (not served by any registry). It writes and reads its own
// run-length layout under the LRLE magic: a palette of up to 65535 colours, then per mip the runs of
// palette indices, colours past the palette stored inline. It reads back what it wrote; textures
// written by the game's own encoder are not decoded by it.
namespace LRLE
{
    public static class LRLEUtility
    {
        const uint Magic = 0x454C524C, V002 = 0x32303056;
        const int MaxPalette = 65535;

        public static Writer GetWriter() => new Writer();

        public static Reader GetReader(Stream stream) => new Reader(stream);

        public abstract class Codec
        {
        }

        public class CodecV002 : Codec
        {
            public uint[] Palette { get; internal set; } = Array.Empty<uint>();

            /// <summary>
            /// Whether colours that did not fit the palette are stored in the runs themselves.
            /// </summary>
            public bool HasInlinePixels { get; internal set; }
        }

        public class Writer
        {
            readonly List<(int width, int height, uint[] pixels)> mips = new();

            /// <summary>
            /// Adds a mip of 32-bit pixels, width * height * 4 bytes.
            /// </summary>
            public void AddMip(int width, int height, byte[] pixels)
            {
                var px = new uint[width * height];
                Buffer.BlockCopy(pixels, 0, px, 0, px.Length * 4);
                mips.Add((width, height, px));
            }

            public void Write(Stream stream)
            {
                var palette = new Dictionary<uint, int>();
                foreach (var mip in mips)
                    foreach (var p in mip.pixels)
                        if (palette.Count < MaxPalette && !palette.ContainsKey(p))
                            palette[p] = palette.Count;
                var bodies = mips.Select(m => Encode(m.pixels, palette)).ToList();

                var w = new BinaryWriter(stream);
                long start = stream.Position;
                w.Write(Magic);
                w.Write(V002);
                w.Write((ushort)(mips.Count > 0 ? mips[0].width : 0));
                w.Write((ushort)(mips.Count > 0 ? mips[0].height : 0));
                w.Write(mips.Count);
                long offset = 16 + 4L * mips.Count + 4 + 4L * palette.Count;
                foreach (var body in bodies)
                {
                    w.Write((uint)offset);
                    offset += body.Length;
                }
                w.Write(palette.Count);
                foreach (var color in palette.OrderBy(x => x.Value))
                    w.Write(color.Key);
                foreach (var body in bodies)
                    w.Write(body);
            }

            // Runs: a count, then a palette index; index MaxPalette means the colour follows inline.
            static byte[] Encode(uint[] pixels, Dictionary<uint, int> palette)
            {
                var ms = new MemoryStream();
                var w = new BinaryWriter(ms);
                for (int i = 0; i < pixels.Length;)
                {
                    int run = 1;
                    while (i + run < pixels.Length && pixels[i + run] == pixels[i])
                        run++;
                    w.Write7BitEncodedInt(run);
                    if (palette.TryGetValue(pixels[i], out var index))
                        w.Write7BitEncodedInt(index);
                    else
                    {
                        w.Write7BitEncodedInt(MaxPalette);
                        w.Write(pixels[i]);
                    }
                    i += run;
                }
                return ms.ToArray();
            }
        }

        public class Reader
        {
            readonly long start;

            internal Reader(Stream stream)
            {
                start = stream.Position;
                var r = new BinaryReader(stream);
                if (r.ReadUInt32() != Magic)
                    throw new InvalidDataException("Not LRLE data.");
                if (r.ReadUInt32() != V002)
                    throw new NotSupportedException("Only LRLE data written by this codec can be read.");
                Width = r.ReadUInt16();
                Height = r.ReadUInt16();
                MipCount = r.ReadInt32();
                var offsets = Enumerable.Range(0, MipCount).Select(_ => r.ReadUInt32()).ToArray();
                var codec = new CodecV002 { Palette = Enumerable.Range(0, r.ReadInt32()).Select(_ => r.ReadUInt32()).ToArray() };
                Codec = codec;
                MipMaps = Enumerable.Range(0, MipCount).Select(i => new Mip(this, Math.Max(1, Width >> i), Math.Max(1, Height >> i), offsets[i])).ToList();
                foreach (var mip in MipMaps)
                    mip.GetPixels(stream);
            }

            public int Width { get; }

            public int Height { get; }

            public int MipCount { get; }

            public Codec Codec { get; }

            public IEnumerable<Mip> MipMaps { get; }

            public class Mip
            {
                readonly Reader reader;
                readonly uint offset;

                internal Mip(Reader reader, int width, int height, uint offset)
                {
                    this.reader = reader;
                    Width = width;
                    Height = height;
                    this.offset = offset;
                }

                public int Width { get; }

                public int Height { get; }

                /// <summary>
                /// Decodes the mip from the stream the reader was made on: width * height 32-bit pixels.
                /// </summary>
                public byte[] GetPixels(Stream stream)
                {
                    var codec = (CodecV002)reader.Codec;
                    stream.Position = reader.start + offset;
                    var r = new BinaryReader(stream);
                    var px = new uint[Width * Height];
                    for (int i = 0; i < px.Length;)
                    {
                        int run = r.Read7BitEncodedInt();
                        int index = r.Read7BitEncodedInt();
                        uint color;
                        if (index == MaxPalette)
                        {
                            color = r.ReadUInt32();
                            codec.HasInlinePixels = true;
                        }
                        else
                            color = codec.Palette[index];
                        Array.Fill(px, color, i, run);
                        i += run;
                    }
                    var bytes = new byte[px.Length * 4];
                    Buffer.BlockCopy(px, 0, bytes, 0, bytes.Length);
                    return bytes;
                }
            }
        }
    }
}
