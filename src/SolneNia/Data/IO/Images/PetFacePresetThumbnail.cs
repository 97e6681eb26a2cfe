/*
 * Catalog thumbnail keyed by its own Type; the parameterless constructor sends Type through the
 * uint overload into a new ResourceKey.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class PetFacePresetThumbnail : CatalogThumbnail
{
    public static uint Type = 3061216162u;

    public PetFacePresetThumbnail()
        : this(Type)
    {
    }

    public PetFacePresetThumbnail(IResourceKey key)
        : base(key)
    {
    }

    public PetFacePresetThumbnail(uint type)
        : this(new ResourceKey(type))
    {
    }
}
