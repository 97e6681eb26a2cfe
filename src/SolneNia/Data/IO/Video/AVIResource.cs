/*
 * Binds the id in Type to a BasicResource, adding no fields or parsing of its own.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Video
{
    public class AVIResource : BasicResource
    {
        public static uint Type = 0x376840D7;

        public AVIResource(IResourceKey key) : base(key)
        {
        }
        public AVIResource() : this(new ResourceKey(Type))
        {
        }
    }
}
