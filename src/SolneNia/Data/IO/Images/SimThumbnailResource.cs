/*
 * Catalog thumbnail whose parameterless constructor goes through the uint overload to a
 * ResourceKey built from this class's Type.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SimThumbnailResource : CatalogThumbnail
{
    public static uint Type = 3784093410u;

    public SimThumbnailResource()
        : this(Type)
    {
    }

    public SimThumbnailResource(IResourceKey key)
        : base(key)
    {
    }

    public SimThumbnailResource(uint type)
        : this(new ResourceKey(Type))
    {
    }
}
