/*
 * Catalog thumbnail keyed by its own Type; the parameterless constructor routes Type through the
 * uint overload into a new ResourceKey.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class CASPartThumbnail : CatalogThumbnail
{
    public static uint Type = 1008398834u;

    public CASPartThumbnail()
        : this(Type)
    {
    }

    public CASPartThumbnail(IResourceKey key)
        : base(key)
    {
    }

    public CASPartThumbnail(uint type)
        : this(new ResourceKey(type))
    {
    }
}
