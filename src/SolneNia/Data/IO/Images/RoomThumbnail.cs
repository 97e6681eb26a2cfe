/*
 * Catalog thumbnail keyed by its own Type, which the parameterless constructor passes through the
 * uint overload into a ResourceKey.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class RoomThumbnail : CatalogThumbnail
{
    public static uint Type = 14572229u;

    public RoomThumbnail()
        : this(Type)
    {
    }

    public RoomThumbnail(IResourceKey key)
        : base(key)
    {
    }

    public RoomThumbnail(uint type)
        : this(new ResourceKey(type))
    {
    }
}
