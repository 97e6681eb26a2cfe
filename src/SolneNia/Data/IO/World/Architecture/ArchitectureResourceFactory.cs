using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO.World.Architecture
{
    /// <summary>
    /// Makes the records of an architecture bundle (the walls, floors and roofs of a lot or
    /// blueprint). No record layout is known to this program, so every record is kept as an
    /// UnknownResource: its bytes are shown as they are and written back unchanged.
    /// </summary>
    public class ArchitectureResourceFactory : IResourceFactory
    {
        public Type GetResourceType(uint type_id) => typeof(UnknownResource);

        public PackedResource GetResourceInstance(IResourceKey key) => new UnknownResource(key);
    }
}
