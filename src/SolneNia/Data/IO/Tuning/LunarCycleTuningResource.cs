/*
 * Tuning resource whose fixed type id builds its default key; TuningResourceBase registers it as
 * lunar_cycle.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

public class LunarCycleTuningResource : TuningResourceBase{
    public LunarCycleTuningResource(IResourceKey key) : base(key) {
    }

    public LunarCycleTuningResource() : this(new ResourceKey(Type)) {

    }

    public static uint Type = 0x55493B18;
}
