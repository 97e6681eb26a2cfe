/*
 * Catalog thumbnail whose parameterless constructor keys it with this class's Type; decoding is
 * inherited from CatalogThumbnail.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SaveThumbnail5 : CatalogThumbnail
{
    public static uint Type = 4175512954u;

    public SaveThumbnail5(IResourceKey key)
        : base(key)
    {
    }

    public SaveThumbnail5()
        : this(new ResourceKey(Type))
    {
    }
}
