/*
 * Catalog thumbnail whose parameterless constructor keys it with this class's Type number; all
 * decoding comes from CatalogThumbnail.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class ApartmentThumbnail1 : CatalogThumbnail
{
    public static uint Type = 2870590650u;

    public ApartmentThumbnail1(IResourceKey key)
        : base(key)
    {
    }

    public ApartmentThumbnail1()
        : this(new ResourceKey(Type))
    {
    }
}
