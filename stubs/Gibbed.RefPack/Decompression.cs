// Stand-in for Gibbed.RefPack (not served by any registry): RefPack (QFS) decompression.
namespace Gibbed.RefPack
{
    public static class Decompression
    {
        /// <summary>
        /// Unpacks RefPack data: a header (flags, 0xFB, the unpacked size in 3 or 4 big-endian
        /// bytes), then commands that copy literal bytes and earlier output.
        /// </summary>
        public static byte[] Decompress(byte[] input)
        {
            int pos = 0;
            byte flags = input[pos++];
            if (input[pos++] != 0xFB)
                throw new InvalidDataException("Not RefPack data.");
            int size_bytes = (flags & 0x80) != 0 ? 4 : 3;
            // With flag 0x01 the packed size comes first; it is not needed to unpack.
            if ((flags & 0x01) != 0)
                pos += size_bytes;
            int size = 0;
            for (int i = 0; i < size_bytes; i++)
                size = (size << 8) | input[pos++];

            var output = new byte[size];
            int outPos = 0;
            while (pos < input.Length)
            {
                int b0 = input[pos++];
                int plain, copy = 0, offset = 0;
                bool end = false;
                if (b0 < 0x80)
                {
                    int b1 = input[pos++];
                    plain = b0 & 0x03;
                    copy = ((b0 & 0x1C) >> 2) + 3;
                    offset = ((b0 & 0x60) << 3) + b1 + 1;
                }
                else if (b0 < 0xC0)
                {
                    int b1 = input[pos++], b2 = input[pos++];
                    plain = (b1 >> 6) & 0x03;
                    copy = (b0 & 0x3F) + 4;
                    offset = ((b1 & 0x3F) << 8) + b2 + 1;
                }
                else if (b0 < 0xE0)
                {
                    int b1 = input[pos++], b2 = input[pos++], b3 = input[pos++];
                    plain = b0 & 0x03;
                    copy = ((b0 & 0x0C) << 6) + b3 + 5;
                    offset = ((b0 & 0x10) << 12) + (b1 << 8) + b2 + 1;
                }
                else if (b0 < 0xFC)
                {
                    plain = ((b0 & 0x1F) << 2) + 4;
                }
                else
                {
                    plain = b0 & 0x03;
                    end = true;
                }

                Array.Copy(input, pos, output, outPos, plain);
                pos += plain;
                outPos += plain;
                for (int i = 0; i < copy; i++, outPos++)
                    output[outPos] = output[outPos - offset];
                if (end)
                    break;
            }
            if (outPos != size)
                throw new InvalidDataException($"RefPack data unpacked to {outPos} bytes, expected {size}.");
            return output;
        }
    }
}
