/*
 * Derives from XmlResource and keys new instances with this class's Type id when no key is
 * supplied.
 */
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

public class ObjectModifiersResource : XmlResource
{
    public static uint Type = 0xE231B3D8;

    public ObjectModifiersResource() : this(new ResourceKey(Type)) { }

    public ObjectModifiersResource(IResourceKey key) : base(key) { }
}
