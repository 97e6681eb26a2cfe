/*
 * Tuning resource whose fixed type id builds its default key and is registered under
 * user_interface_info.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

public class UserInterfaceInfoTuningResource : TuningResourceBase {

    public UserInterfaceInfoTuningResource(IResourceKey key) : base(key) {
    }

    public UserInterfaceInfoTuningResource() : this(new ResourceKey(Type)) {

    }

    public static uint Type = 0xB8BF1A63;
}
