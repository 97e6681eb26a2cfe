/*
 * Tuning resource whose fixed type id seeds its default key and the walk_by registration.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

public class WalkByTuningResource : TuningResourceBase {

    public WalkByTuningResource(IResourceKey key) : base(key) {
    }

    public WalkByTuningResource() : this(new ResourceKey(Type)) {

    }

    public static uint Type = 0x3FD6243E;
}
