/*
 * Derives from XmlResource and keys instances with this class's Type id when no key is given.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.IO;
public class VoicePluginResource : XmlResource
{
    public static uint Type = 0xC582D2FB;

    public VoicePluginResource() : this(new ResourceKey(Type)) { }

    public VoicePluginResource(IResourceKey key) : base(key) { }
}
