using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

/// <summary>
/// Tuning resource of the buff type, the same id as its registry entry.
/// </summary>
public class BuffTuningResource : TuningResourceBase {
    public BuffTuningResource(IResourceKey key) : base(key) {
    }

    public BuffTuningResource() : this(new ResourceKey(Type)) {
    }

    public static new uint Type = 0x6017E896;
}
