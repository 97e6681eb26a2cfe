/*
 * Tuning resource with a fixed type id that builds its default key and is registered as clan.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

public class ClanTuningResource : TuningResourceBase {
    public ClanTuningResource(IResourceKey key) : base(key) {
    }

    public ClanTuningResource() : this(new ResourceKey(Type)) {

    }

    public static uint Type = 0xDEBEE6A5;
}
