/*
 * Registers a resource type whose payload is kept as raw UnknownResource data, with a default key
 * built from Type.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO
{
    public class MaxisWorldPipeline2Resource : UnknownResource
    {
        public static uint Type = 0xFA25B7DE;

        public MaxisWorldPipeline2Resource() : this(new ResourceKey(Type)) { }
        public MaxisWorldPipeline2Resource(IResourceKey key) : base(key)
        {
        }
    }
}
