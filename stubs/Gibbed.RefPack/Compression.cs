// Stand-in for Gibbed.RefPack (not served by any registry): RefPack (QFS) compression.
namespace Gibbed.RefPack
{
    public static class Compression
    {
        const int MaxOffset = 131072, MaxCopy = 1028, HashSize = 1 << 16, Chain = 32;

        /// <summary>
        /// Packs data into RefPack form, finding earlier repeats through a hash of the next three
        /// bytes. Returns false, with no output, when the data is too large for the format.
        /// </summary>
        public static bool Compress(byte[] input, out byte[] output)
        {
            output = null;
            if (input.LongLength >= 1L << 32)
                return false;
            var ms = new MemoryStream();
            bool big = input.Length >= 1 << 24;
            ms.WriteByte((byte)(big ? 0x90 : 0x10));
            ms.WriteByte(0xFB);
            for (int shift = big ? 24 : 16; shift >= 0; shift -= 8)
                ms.WriteByte((byte)(input.Length >> shift));

            var head = new int[HashSize];
            Array.Fill(head, -1);
            var prev = new int[input.Length];
            int pos = 0, literal_start = 0;
            while (pos < input.Length)
            {
                int best_len = 0, best_off = 0;
                if (pos + 3 <= input.Length)
                {
                    int h = Hash(input, pos);
                    int candidate = head[h];
                    for (int n = 0; candidate >= 0 && n < Chain && pos - candidate <= MaxOffset; n++, candidate = prev[candidate])
                    {
                        int len = 0, limit = Math.Min(MaxCopy, input.Length - pos);
                        while (len < limit && input[candidate + len] == input[pos + len])
                            len++;
                        if (len > best_len && Encodable(len, pos - candidate))
                        {
                            best_len = len;
                            best_off = pos - candidate;
                        }
                    }
                }
                if (best_len < 3)
                {
                    Insert(input, pos, head, prev);
                    pos++;
                    continue;
                }

                // Literals before the copy go out in runs of four; up to three ride on the copy.
                int literals = pos - literal_start;
                while (literals > 3)
                {
                    int run = Math.Min(112, literals & ~3);
                    ms.WriteByte((byte)(0xE0 + ((run - 4) >> 2)));
                    ms.Write(input, literal_start, run);
                    literal_start += run;
                    literals -= run;
                }
                WriteCopy(ms, literals, best_len, best_off);
                ms.Write(input, literal_start, literals);
                for (int i = 0; i < best_len; i++)
                    Insert(input, pos + i, head, prev);
                pos += best_len;
                literal_start = pos;
            }

            int rest = input.Length - literal_start;
            while (rest > 3)
            {
                int run = Math.Min(112, rest & ~3);
                ms.WriteByte((byte)(0xE0 + ((run - 4) >> 2)));
                ms.Write(input, literal_start, run);
                literal_start += run;
                rest -= run;
            }
            ms.WriteByte((byte)(0xFC + rest));
            ms.Write(input, literal_start, rest);
            output = ms.ToArray();
            return true;
        }

        static bool Encodable(int len, int offset) =>
            (len <= 10 && offset <= 1024) || (len >= 4 && len <= 67 && offset <= 16384) || (len >= 5 && offset <= MaxOffset);

        static void WriteCopy(Stream s, int plain, int len, int offset)
        {
            int o = offset - 1;
            if (len <= 10 && offset <= 1024)
            {
                s.WriteByte((byte)(((o >> 3) & 0x60) | ((len - 3) << 2) | plain));
                s.WriteByte((byte)o);
            }
            else if (len >= 4 && len <= 67 && offset <= 16384)
            {
                s.WriteByte((byte)(0x80 | (len - 4)));
                s.WriteByte((byte)((plain << 6) | (o >> 8)));
                s.WriteByte((byte)o);
            }
            else
            {
                int l = len - 5;
                s.WriteByte((byte)(0xC0 | ((o >> 12) & 0x10) | ((l >> 6) & 0x0C) | plain));
                s.WriteByte((byte)(o >> 8));
                s.WriteByte((byte)o);
                s.WriteByte((byte)l);
            }
        }

        static int Hash(byte[] d, int i) => ((d[i] << 8) ^ (d[i + 1] << 4) ^ d[i + 2]) & (HashSize - 1);

        static void Insert(byte[] d, int i, int[] head, int[] prev)
        {
            if (i + 3 > d.Length)
                return;
            int h = Hash(d, i);
            prev[i] = head[h];
            head[h] = i;
        }
    }
}
