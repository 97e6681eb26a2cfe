/*
 * Tuning resource with a fixed type id that builds its default key and is registered as venue.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

public class VenueTuningResource : TuningResourceBase {
    public VenueTuningResource(IResourceKey key) : base(key) {
    }

    public VenueTuningResource() : this(new ResourceKey(Type)) {

    }

    public static uint Type = 0xE6BBD7DE;
}
