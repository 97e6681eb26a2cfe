/*
 * Catalog thumbnail whose parameterless constructor keys it with this class's Type; decoding is
 * inherited from CatalogThumbnail.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SaveThumbnail3 : CatalogThumbnail
{
    public static uint Type = 17u;

    public SaveThumbnail3(IResourceKey key)
        : base(key)
    {
    }

    public SaveThumbnail3()
        : this(new ResourceKey(Type))
    {
    }
}
