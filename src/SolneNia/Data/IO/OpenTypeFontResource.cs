/*
 * OpenType font resource kept as raw bytes by BasicResource, with its own default type number.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

public class OpenTypeFontResource : BasicResource
{
    public static uint Type = 0x25796DCA;

    public OpenTypeFontResource() : this(new ResourceKey(Type))
    {
    }

    public OpenTypeFontResource(IResourceKey key) : base(key)
    {
    }
}
