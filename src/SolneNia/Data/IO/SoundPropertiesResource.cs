/*
 * Derives from XmlResource and keys new instances with this class's Type id when no key is
 * supplied.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.IO;
public class SoundPropertiesResource : XmlResource
{
    public static uint Type = 0x1B25A024;

    public SoundPropertiesResource() : this(new ResourceKey(Type)) { }

    public SoundPropertiesResource(IResourceKey key) : base(key) { }
}
