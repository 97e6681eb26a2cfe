/*
 * TrueType font resource kept as raw bytes by BasicResource, with its own default type number.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

public class TrueTypeFontResource : BasicResource
{
    public static uint Type = 0x276CA4B9;

    public TrueTypeFontResource() : this(new ResourceKey(Type))
    {
    }

    public TrueTypeFontResource(IResourceKey key) : base(key)
    {
    }
}
