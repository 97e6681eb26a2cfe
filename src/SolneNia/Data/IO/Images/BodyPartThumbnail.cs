/*
 * Catalog thumbnail resource whose parameterless constructor chains through the uint constructor,
 * which builds a key from Type with the other two key arguments set to zero.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO.Images
{
    public class BodyPartThumbnail : CatalogThumbnail
    {
        public BodyPartThumbnail()
            : this(Type)
        {
        }

        public BodyPartThumbnail(IResourceKey key)
            : base(key)
        {
        }

        public BodyPartThumbnail(uint type)
            : this(new IO.Core.ResourceKey(type, 0, 0))
        {
        }

        public static uint Type = 0x5B282D45;
    }
}
