/*
 * Cursor resource kept as raw bytes by BasicResource; the parameterless constructor gives it this
 * type number.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

/// <summary>
/// Represents a custom cursor.
/// </summary>
public class CursorResource : BasicResource
{
    public static uint Type = 0x26978421;

    public CursorResource() : this(new ResourceKey(Type))
    {
    }

    public CursorResource(IResourceKey key) : base(key)
    {
    }
}
