/*
 * Declares a resource that adds nothing to BasicResource; its parameterless constructor builds a
 * key from the static Type value.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO.Animation
{
    public class AnimationBoundaryConditionCacheResource : BasicResource
    {
        public AnimationBoundaryConditionCacheResource(IResourceKey key) : base(key)
        {
        }

        public AnimationBoundaryConditionCacheResource() : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// Resource type value that the parameterless constructor puts in the new key.
        /// </summary>
        public static uint Type = 0x1C99B344;
    }
}
