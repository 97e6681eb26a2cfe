/*
 * Reads and writes strings as a 32-bit character count followed by UTF-16 little-endian bytes, two
 * per character; "abc", for example, becomes 3 and then six bytes.
 */
using SolneNia.Data.IO.Util;
using System.IO;
using System.Text;

namespace SolneNia.Data.IO
{
    public static class TerrainDataSerializationExt
    {
        public static string ReadTDString(this BinaryStreamWrapper s)
        {
            int charCount = s.ReadInt32();
            if (charCount == 0)
                return string.Empty;
            if (charCount < 0 || charCount > int.MaxValue / 2)
                throw new InvalidDataException($"Invalid string length: {charCount}");
            byte[] catchPhrase = s.ReadBytes(charCount * 2);

            return Encoding.Unicode.GetString(catchPhrase);
        }

        public static void WriteTDString(this BinaryStreamWrapper s, string str)
        {
            // Null and empty both write a count of zero, so null reads back as an empty string.
            if (string.IsNullOrEmpty(str))
            {
                s.Write(0);
                return;
            }

            s.Write(str.Length);
            s.Write(Encoding.Unicode.GetBytes(str));
        }
    }
}
