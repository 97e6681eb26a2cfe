/*
 * Resource type that adds no data to BasicResource; its parameterless constructor relies on the
 * base parameterless constructor instead of building a key.
 */
using System;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class WorldLotArchitectureResource : BasicResource
    {
        public static uint Type = 311764532;

        public WorldLotArchitectureResource() { }

        public WorldLotArchitectureResource(IResourceKey key) : base(key) { }
    }
}
