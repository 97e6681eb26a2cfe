/*
 * Contract for compressing and decompressing entry bytes, chosen by compression type.
 */
namespace SolneNia.Data.IO.Package;

public interface IPackageCompressor
{
    byte[] Compress(byte[] data, DBPFCompressionType type);
    byte[] Decompress(byte[] data, uint length, DBPFCompressionType type);
}
