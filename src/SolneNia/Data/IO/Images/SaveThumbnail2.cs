/*
 * Catalog thumbnail whose parameterless constructor keys it with this class's Type; decoding is
 * inherited from CatalogThumbnail.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SaveThumbnail2 : CatalogThumbnail
{
    public static uint Type = 16u;

    public SaveThumbnail2(IResourceKey key)
        : base(key)
    {
    }

    public SaveThumbnail2()
        : this(new ResourceKey(Type))
    {
    }
}
