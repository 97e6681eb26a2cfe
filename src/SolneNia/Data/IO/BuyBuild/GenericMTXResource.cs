/*
 * Reads and writes a record of type 0xAC03A936 that holds only a version and the Common block,
 * with no fields of its own. Read checks the version against 1 before reading Common, and Write
 * emits the same two parts in the same order.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// 0xAC03A936
    /// </summary>
    public class GenericMTXResource : BuyBuildSwatchResource
    {
        public static uint Type = 0xAC03A936;

        /// <summary>
        /// Builds a key of this type and hands it to the keyed constructor.
        /// </summary>
        public GenericMTXResource() : this(new ResourceKey(Type))
        {

        }

        public GenericMTXResource(IResourceKey key) : base(key)
        {
            
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            Version = r.ReadUInt32();
            this.CheckVersion(1u, 0u);
            Common.Read(stream);
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Version);
            Common.Write(stream);
        }
    }
}
