/*
 * Catalog thumbnail whose parameterless constructor wraps this class's Type in a ResourceKey;
 * image handling is inherited.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SimGalleryImageResource : CatalogThumbnail
{
    public static uint Type = 1445430612u;

    public SimGalleryImageResource()
        : this(new ResourceKey(Type))
    {
    }

    public SimGalleryImageResource(IResourceKey key)
        : base(key)
    {
    }
}
