/*
 * Marks a resource type by its type ID. It adds no behaviour beyond BasicResource.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Shared.IO.Audio;

public class AudioVocalsResource : BasicResource {
    public AudioVocalsResource(IResourceKey key) : base(key) { }

    public AudioVocalsResource() : this(new ResourceKey(Type)) { }

    public static uint Type = 0x1A527DB; // 27600859
}
