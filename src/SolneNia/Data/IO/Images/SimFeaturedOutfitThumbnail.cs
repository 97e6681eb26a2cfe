/*
 * Catalog thumbnail whose parameterless constructor wraps this class's Type in a new ResourceKey;
 * image handling is inherited.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SimFeaturedOutfitThumbnail : CatalogThumbnail
{
    public static uint Type = 3449676359u;

    public SimFeaturedOutfitThumbnail()
        : this(new ResourceKey(Type))
    {
    }

    public SimFeaturedOutfitThumbnail(IResourceKey key)
        : base(key)
    {
    }
}
