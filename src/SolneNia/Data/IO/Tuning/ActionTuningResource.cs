using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

/// <summary>
/// Tuning resource of the action type, the same id as its registry entry.
/// </summary>
public class ActionTuningResource : TuningResourceBase {
    public ActionTuningResource(IResourceKey key) : base(key) {
    }

    public ActionTuningResource() : this(new ResourceKey(Type)) {
    }

    public static new uint Type = 0x0C772E27;
}
