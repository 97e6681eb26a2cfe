using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

/// <summary>
/// The game's combined tuning: every instance of a pack in one packed XML document.
/// </summary>
public class CombinedBinaryTuningResource : SimDataPackedXmlResource {
    public CombinedBinaryTuningResource(IResourceKey key) : base(key) {
    }

    public CombinedBinaryTuningResource() : this(new ResourceKey(Type)) {
    }

    public static uint Type = 0x62E94D38;
}
