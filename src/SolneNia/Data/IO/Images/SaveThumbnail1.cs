/*
 * Catalog thumbnail whose parameterless constructor keys it with this class's Type; decoding is
 * inherited from CatalogThumbnail.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SaveThumbnail1 : CatalogThumbnail
{
    public static uint Type = 15u;

    public SaveThumbnail1(IResourceKey key)
        : base(key)
    {
    }

    public SaveThumbnail1()
        : this(new ResourceKey(Type))
    {
    }
}
