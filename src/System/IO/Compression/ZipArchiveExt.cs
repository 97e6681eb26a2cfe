/*
 * Opens zip entries, decoding LZMA-compressed ones itself. It reads ZipArchive's non-public
 * properties by reflection and runs the raw bytes through the 7-Zip LZMA decoder into memory.
 * Entries with any other method go through entry.Open.
 */
namespace System.IO.Compression
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Text;

    public static class ZipArchiveExt
    {
        /// <summary>
        /// Looked up once; OpenExt needs all three properties to exist.
        /// </summary>
        public static PropertyInfo ArchiveStream = typeof(ZipArchive).GetProperty("ArchiveStream", BindingFlags.NonPublic | BindingFlags.Instance);
        public static PropertyInfo CompressionMethod = typeof(ZipArchiveEntry).GetProperty("CompressionMethod", BindingFlags.NonPublic | BindingFlags.Instance);
        public static PropertyInfo OffsetOfCompressedData = typeof(ZipArchiveEntry).GetProperty("OffsetOfCompressedData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        public static Stream OpenExt(this ZipArchiveEntry entry)
        {
            // Compares the name of the internal compression-method value.
            var compMeth = CompressionMethod.GetValue(entry).ToString();
            if (compMeth == "LZMA")
            {
                var archStream = (Stream)ArchiveStream.GetValue(entry.Archive);
                var offset = (long)OffsetOfCompressedData.GetValue(entry);
                // Moves the archive's shared stream to this entry's data.
                archStream.Position = offset;

                var d = new SevenZip.Compression.LZMA.Decoder();

                // Zip LZMA layout: two version bytes, then a 2-byte little-endian properties
                // length, then the properties.
                var data = new byte[2];
                archStream.Read(data);

                var propSizeData = new byte[2];
                archStream.Read(propSizeData);

                var properties = new byte[BitConverter.ToInt16(propSizeData)];
                archStream.Read(properties);

                d.SetDecoderProperties(properties);

                var outStream = new MemoryStream();

                // Decodes entry.Length bytes, holding the whole entry in memory.
                d.Code(archStream, outStream, entry.CompressedLength, entry.Length, null);
                outStream.Flush();
                // Rewound so callers read from the start.
                outStream.Position = 0;

                return outStream;
            }
            else
            {
                return entry.Open();
            }
        }
    }
}
