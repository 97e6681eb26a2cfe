/*
 * Registers the terrain blend map type, keeping its payload as raw UnknownResource data under a
 * default Type key.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO
{
    public class TerrainBlendMapResource : UnknownResource
    {
        public static uint Type = 0x3D8632D0;

        public TerrainBlendMapResource() : this(new ResourceKey(Type)) { }
        public TerrainBlendMapResource(IResourceKey key) : base(key)
        {
        }
    }
}
