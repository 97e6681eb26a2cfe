/*
 * Catalog thumbnail resource whose parameterless constructor keys itself with the static Type
 * value, through a ResourceKey built from that type alone.
 */
using System;
using System.Xml.Serialization;

namespace SolneNia.Data.IO.Images
{
    public class BlueprintImageResource : CatalogThumbnail
    {
        public BlueprintImageResource()
            : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }

        public BlueprintImageResource(SolneNia.Data.IO.Core.IResourceKey key)
            : base(key)
        {
        }

        public static uint Type = 0xD33C281E;
    }
}
