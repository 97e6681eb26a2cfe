/*
 * Derives from XmlResource and keys instances with this class's Type id when no key is given.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.IO;

public class MusicDataResource : XmlResource
{
    public static uint Type = 0xC202C770;

    public MusicDataResource() : this(new ResourceKey(Type)) { }

    public MusicDataResource(IResourceKey key) : base(key) { }
}
