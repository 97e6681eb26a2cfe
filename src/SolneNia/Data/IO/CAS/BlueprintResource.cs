/*
 * Declares a resource type that adds no fields to BasicResource; its parameterless constructor
 * builds the key from the class's type id.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.CAS
{
    public class BlueprintResource : BasicResource
    {
        public static uint Type = 0x3924DE26;

        public BlueprintResource()
            : this(new ResourceKey(Type))
        {
        }

        public BlueprintResource(IResourceKey key)
            : base(key)
        {
        }
    }
}
