using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

/// <summary>
/// Tuning resource of the trait type, the same id as its registry entry.
/// </summary>
public class TraitTuningResource : TuningResourceBase {
    public TraitTuningResource(IResourceKey key) : base(key) {
    }

    public TraitTuningResource() : this(new ResourceKey(Type)) {
    }

    public static new uint Type = 0xCB5FDDC7;
}
