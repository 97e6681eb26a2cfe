/*
 * Catalog thumbnail whose parameterless constructor reaches a ResourceKey built from this class's
 * Type by way of the uint overload.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SimBustThumbnailResource : CatalogThumbnail
{
    public static uint Type = 382531400u;

    public SimBustThumbnailResource()
        : this(Type)
    {
    }

    public SimBustThumbnailResource(IResourceKey key)
        : base(key)
    {
    }

    public SimBustThumbnailResource(uint type)
        : this(new ResourceKey(Type))
    {
    }
}
