/*
 * Catalog thumbnail whose parameterless constructor wraps this class's Type in a new ResourceKey;
 * image handling is inherited.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SimMannequinOutfitThumbnail : CatalogThumbnail
{
    public static uint Type = 2247946253u;

    public SimMannequinOutfitThumbnail()
        : this(new ResourceKey(Type))
    {
    }

    public SimMannequinOutfitThumbnail(IResourceKey key)
        : base(key)
    {
    }
}
