/*
 * An XML resource with no extra members; the parameterless constructor builds a key of the type in
 * Type.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.IO.Animation
{
    public class LocomotionConfigResource : XmlResource
    {
        public LocomotionConfigResource() : this(new ResourceKey(Type)) { }

        public LocomotionConfigResource(IResourceKey key) : base(key) { }

        public static uint Type = 0x9AFE47F5;
    }
}
