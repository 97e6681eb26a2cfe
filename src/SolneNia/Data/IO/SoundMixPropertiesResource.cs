/*
 * Derives from XmlResource and keys new instances with this class's Type id when no key is
 * supplied.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.IO;
public class SoundMixPropertiesResource : XmlResource
{
    public static uint Type = 0x4115F9D5;

    public SoundMixPropertiesResource() : this(new ResourceKey(Type)) { }

    public SoundMixPropertiesResource(IResourceKey key) : base(key) { }
}
