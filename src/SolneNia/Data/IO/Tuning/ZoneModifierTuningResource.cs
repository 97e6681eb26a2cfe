/*
 * Tuning resource with a fixed type id used for its default key and the zone_modifier
 * registration.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

public class ZoneModifierTuningResource : TuningResourceBase {

    public ZoneModifierTuningResource(IResourceKey key) : base(key) {
    }

    public ZoneModifierTuningResource() : this(new ResourceKey(Type)) {

    }

    public static uint Type = 0x3C1D8799;
}
