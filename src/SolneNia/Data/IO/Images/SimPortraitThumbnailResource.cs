/*
 * Catalog thumbnail whose parameterless constructor goes through the uint overload and ends with a
 * ResourceKey built from this class's Type.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SimPortraitThumbnailResource : CatalogThumbnail
{
    public static uint Type = 3253562677u;

    public SimPortraitThumbnailResource()
        : this(Type)
    {
    }

    public SimPortraitThumbnailResource(IResourceKey key)
        : base(key)
    {
    }

    public SimPortraitThumbnailResource(uint type)
        : this(new ResourceKey(Type))
    {
    }
}
