/*
 * Wraps a uint value that is read with ReadUInt32 and written back through BinaryStreamWrapper, so
 * Read and Write mirror each other.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class PassInfoUnused : SolneNia.Data.IO.BuyBuild.ValueItem<uint>, ISerializable
    {
        public void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            Value = br.ReadUInt32();
        }

        public void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);
            bw.Write(Value);
        }
    }
}
