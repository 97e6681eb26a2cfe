/*
 * Catalog thumbnail whose parameterless constructor keys it with this class's Type; decoding is
 * inherited from CatalogThumbnail.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SaveThumbnail4 : CatalogThumbnail
{
    public static uint Type = 20u;

    public SaveThumbnail4(IResourceKey key)
        : base(key)
    {
    }

    public SaveThumbnail4()
        : this(new ResourceKey(Type))
    {
    }
}
