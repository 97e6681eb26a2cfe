/*
 * Adds only constructors and a type id to TextResource, so it reads, writes and stores content
 * exactly as TextResource does.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Shared
{
    public class WorldLotObjectsResource : TextResource
    {
        public WorldLotObjectsResource(IResourceKey key) : base(key)
        {
        }

        public WorldLotObjectsResource() : this(new ResourceKey(Type))
        {
        }

        public static uint Type = 0x91568FD8;

        
    }
}
