/*
 * Derives from XmlResource and keys new instances with this class's Type id when no key is
 * supplied.
 */
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

public class ModalMusicMappingResource : XmlResource
{
    public static uint Type = 0x1A8506C5;

    public ModalMusicMappingResource() : this(new ResourceKey(Type)) { }

    public ModalMusicMappingResource(IResourceKey key) : base(key) { }
}
