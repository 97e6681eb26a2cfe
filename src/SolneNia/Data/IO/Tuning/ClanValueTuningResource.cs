/*
 * Tuning resource whose fixed type id seeds its default key and the clan_value registration.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

public class ClanValueTuningResource : TuningResourceBase {
    public ClanValueTuningResource(IResourceKey key) : base(key) {
    }

    public ClanValueTuningResource() : this(new ResourceKey(Type)) {

    }

    public static uint Type = 0x998ED0AB;
}
