/*
 * Marks a resource type by its type ID. It adds no behaviour beyond BasicResource.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Shared.IO.Audio;

public class AudioEffectsResource : BasicResource {
    public AudioEffectsResource(IResourceKey key) : base(key) { }

    public AudioEffectsResource() : this(new ResourceKey(Type)) { }

    public static uint Type = 0x1EEF63A; // 32437818
}
