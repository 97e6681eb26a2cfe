/*
 * Catalog thumbnail keyed by its own Type; the parameterless constructor passes Type through the
 * uint overload, which wraps it in a ResourceKey.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class PetBreedCoatPatternThumbnail : CatalogThumbnail
{
    public static uint Type = 2389771869u;

    public PetBreedCoatPatternThumbnail()
        : this(Type)
    {
    }

    public PetBreedCoatPatternThumbnail(IResourceKey key)
        : base(key)
    {
    }

    public PetBreedCoatPatternThumbnail(uint type)
        : this(new ResourceKey(type))
    {
    }
}
