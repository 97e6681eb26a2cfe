/*
 * Derives from XmlResource and keys instances with this class's Type id when no key is given.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.IO;

public class VoiceEffectResource : XmlResource
{
    public static uint Type = 0x73CB32C2;

    public VoiceEffectResource() : this(new ResourceKey(Type)) { }

    public VoiceEffectResource(IResourceKey key) : base(key) { }
}
