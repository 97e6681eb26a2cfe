/*
 * Declares a resource that adds nothing to BasicResource; its parameterless constructor builds a
 * key from the static Type value.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO.Animation
{
    public class AnimationConstraintCacheResource : BasicResource
    {
        public AnimationConstraintCacheResource(IResourceKey key) : base(key) { }
        public AnimationConstraintCacheResource() : this(new ResourceKey(Type)) 
        { 
        }
        public static uint Type = 0xE2249422;
    }
}
