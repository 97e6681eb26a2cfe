/*
 * Tuning resource whose fixed type id builds its default key; TuningResourceBase registers it as
 * zone_director.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

public class ZoneDirectorTuningResource : TuningResourceBase {

    public ZoneDirectorTuningResource(IResourceKey key) : base(key) {
    }

    public ZoneDirectorTuningResource() : this(new ResourceKey(Type)) {

    }

    public static uint Type = 0xF958A092;
}
