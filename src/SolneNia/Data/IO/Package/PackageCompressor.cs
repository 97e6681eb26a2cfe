/*
 * Maps each DBPF compression type to a byte-array transform: zlib via Ionic.Zlib, the internal
 * scheme via Gibbed.RefPack, pass-through for uncompressed data, and an empty payload for deleted
 * records. Any other type throws in both directions.
 */
using System;
using System.IO;
using Gibbed.RefPack;
using Ionic.Zlib;

namespace SolneNia.Data.IO.Package {
    public class PackageCompressor : IPackageCompressor {
        public byte[] Decompress(byte[] data, uint length, DBPFCompressionType type) {
            switch (type) {
                case DBPFCompressionType.Zlib: return ZlibStream.UncompressBuffer(data);
                case DBPFCompressionType.InternalCompression: return Decompression.Decompress(data);
                case DBPFCompressionType.DeletedRecord:
                    // A deleted record must carry no bytes; any payload is treated as invalid data
                    // instead of being dropped.
                    if (data.Length != 0)
                        throw new InvalidDataException("Unexpected data length on empty resource.");
                    return data;
                case DBPFCompressionType.Uncompressed: return data;   
                default: throw new Exception($"Unrecognized compression type {type}");
            }
        }

        public byte[] Compress(byte[] data, DBPFCompressionType type) {
            switch (type) {
                case DBPFCompressionType.Zlib: return ZlibStream.CompressBuffer(data);
                case DBPFCompressionType.InternalCompression: Compression.Compress(data, out var result); return result;
                case DBPFCompressionType.Uncompressed: return data;
                // A deleted record always compresses to zero bytes, which Decompress accepts back.
                case DBPFCompressionType.DeletedRecord: return new byte[0];
                default: throw new Exception($"Unrecognized compression type {type}");
            }
        }
    }
}
