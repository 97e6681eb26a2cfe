/*
 * Catalog thumbnail whose parameterless constructor keys it with this class's Type number; image
 * handling is inherited.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class LotPreviewThumbnail : CatalogThumbnail
{
    public static uint Type = 221481530u;

    public LotPreviewThumbnail()
        : this(new ResourceKey(Type))
    {
    }

    public LotPreviewThumbnail(IResourceKey key)
        : base(key)
    {
    }
}
