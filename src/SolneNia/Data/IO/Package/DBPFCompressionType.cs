/*
 * Codes, stored as 16-bit values, for how a package entry's data is kept.
 */
namespace SolneNia.Data.IO.Package;

public enum DBPFCompressionType : ushort
{
    Uncompressed = 0,
    Zlib = 0x5A42,
    InternalCompression = 0xFFFF,
    StreamableCompression = 0xFFFE,
    DeletedRecord = 0xFFE0
}
