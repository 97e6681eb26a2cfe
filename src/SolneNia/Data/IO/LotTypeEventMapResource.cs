/*
 * Pairs a fixed type id with XmlResource and adds no members, so its content handling is the base
 * class's.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.IO {
    public class LotTypeEventMapResource : XmlResource {
        public static uint Type = 0x122FC66A;

        public LotTypeEventMapResource() : this(new ResourceKey(Type)) { }

        public LotTypeEventMapResource(IResourceKey key) : base(key) { }
    }
}
