/*
 * Catalog thumbnail whose parameterless constructor wraps this class's Type in a ResourceKey;
 * image handling is inherited.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SimPresetThumbnail : CatalogThumbnail
{
    public static uint Type = 2626836499u;

    public SimPresetThumbnail(IResourceKey key)
        : base(key)
    {
    }

    public SimPresetThumbnail()
        : this(new ResourceKey(Type))
    {
    }
}
