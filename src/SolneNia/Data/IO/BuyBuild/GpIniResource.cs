/*
 * Declares resource type 0x8614BED9 with no fields or serialization code of its own; everything
 * else comes from BasicResource.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// 0x8614BED9
    /// </summary>
    public class GpIniResource : BasicResource
    {
        public static uint Type = 0x8614BED9;

        public GpIniResource() : this(new ResourceKey(Type))
        {

        }

        public GpIniResource(IResourceKey key) : base(key)
        {
            
        }
    }
}
