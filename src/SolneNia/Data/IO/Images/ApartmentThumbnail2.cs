/*
 * Catalog thumbnail whose parameterless constructor builds its ResourceKey from this class's Type;
 * image handling is inherited from CatalogThumbnail.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class ApartmentThumbnail2 : CatalogThumbnail
{
    public static uint Type = 3175683878u;

    public ApartmentThumbnail2(IResourceKey key)
        : base(key)
    {
    }

    public ApartmentThumbnail2()
        : this(new ResourceKey(Type))
    {
    }
}
