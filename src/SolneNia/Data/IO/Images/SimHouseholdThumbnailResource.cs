/*
 * Catalog thumbnail whose parameterless constructor wraps this class's Type in a new ResourceKey;
 * image handling is inherited.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SimHouseholdThumbnailResource : CatalogThumbnail
{
    public static uint Type = 1003770887u;

    public SimHouseholdThumbnailResource(IResourceKey key)
        : base(key)
    {
    }

    public SimHouseholdThumbnailResource()
        : this(new ResourceKey(Type))
    {
    }
}
