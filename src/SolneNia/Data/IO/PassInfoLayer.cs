/*
 * Wraps a single byte value that is serialized as one byte through BinaryStreamWrapper; Read
 * overwrites Value and Write emits it unchanged.
 */
using System.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class PassInfoLayer : ValueItem<byte>, ISerializable
    {
        public void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            Value = br.ReadByte();
        }

        public void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);
            bw.Write(Value);
        }
    }
}
