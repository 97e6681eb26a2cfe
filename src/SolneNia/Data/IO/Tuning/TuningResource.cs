using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

/// <summary>
/// Tuning resource of the module tuning ("tuning") type, the same id as its registry entry.
/// </summary>
public class TuningResource : TuningResourceBase {
    public TuningResource(IResourceKey key) : base(key) {
    }

    public TuningResource() : this(new ResourceKey(Type)) {
    }

    public static new uint Type = 0x03B33DDF;
}
