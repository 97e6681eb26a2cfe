/*
 * Catalog thumbnail resource whose parameterless constructor passes the static Type to the uint
 * constructor, which wraps it in a ResourceKey built from the type alone.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO.Images
{
    public class BuyBuildThumbnailResource : CatalogThumbnail
    {
        public BuyBuildThumbnailResource(uint type)
            : this(new IO.Core.ResourceKey(type))
        {

        }
        public BuyBuildThumbnailResource(IResourceKey key)
            : base(key)
        {
        }

        public BuyBuildThumbnailResource()
            : this(Type)
        {
        }

        public static uint Type = 0x3C2A8647;
    }
}
