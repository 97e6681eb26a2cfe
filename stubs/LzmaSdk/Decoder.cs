// Stand-in for the LZMA SDK's decoder (not served by any registry): decodes through SharpCompress.
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip.Compression.LZMA
{
    public class Decoder
    {
        private byte[] properties;

        /// <summary>
        /// The five property bytes (lc/lp/pb and the dictionary size) that come before the data.
        /// </summary>
        public void SetDecoderProperties(byte[] properties)
        {
            this.properties = properties;
        }

        /// <summary>
        /// Decodes outSize bytes from the current position of inStream into outStream.
        /// </summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, object progress)
        {
            using var lzma = LzmaStream.Create(properties, inStream, inSize, outSize, true);
            lzma.CopyTo(outStream);
        }
    }
}
