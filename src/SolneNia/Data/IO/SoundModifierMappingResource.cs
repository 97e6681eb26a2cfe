/*
 * Derives from XmlResource and keys new instances with this class's Type id when no key is
 * supplied.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.IO;
public class SoundModifierMappingResource : XmlResource
{
    public static uint Type = 0xA576C2E7;

    public SoundModifierMappingResource() : this(new ResourceKey(Type)) { }

    public SoundModifierMappingResource(IResourceKey key) : base(key) { }
}
