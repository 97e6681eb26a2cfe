/*
 * Derives from XmlResource and keys instances with this class's Type id when no key is given.
 */
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

public class AmbienceResource : XmlResource
{
    public static uint Type = 0xD2DC5BAD;
    public AmbienceResource() : this(new ResourceKey(Type)) { }

    public AmbienceResource(IResourceKey key) : base(key) { }
}
