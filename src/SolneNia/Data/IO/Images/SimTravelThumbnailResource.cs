/*
 * Catalog thumbnail whose parameterless constructor goes through the uint overload and ends with a
 * ResourceKey built from this class's Type.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SimTravelThumbnailResource : CatalogThumbnail
{
    public static uint Type = 3797200494u;

    public SimTravelThumbnailResource()
        : this(Type)
    {
    }

    public SimTravelThumbnailResource(IResourceKey key)
        : base(key)
    {
    }

    public SimTravelThumbnailResource(uint type)
        : this(new ResourceKey(Type))
    {
    }
}
