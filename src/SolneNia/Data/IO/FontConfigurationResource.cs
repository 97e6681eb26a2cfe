/*
 * XML font configuration resource; XmlResource does all loading and saving, and this class only
 * sets the default type key.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.IO;

public class FontConfigurationResource : XmlResource
{
    public static uint Type = 0x0333406C;

    public FontConfigurationResource() : this(new ResourceKey(Type))
    {
    }

    public FontConfigurationResource(IResourceKey key) : base(key)
    {
    }
}
