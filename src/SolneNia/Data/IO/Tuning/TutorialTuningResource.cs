/*
 * Tuning resource with a fixed type id used for its default key and the tutorial registration.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

public class TutorialTuningResource : TuningResourceBase {

    public TutorialTuningResource(IResourceKey key) : base(key) {
    }

    public TutorialTuningResource() : this(new ResourceKey(Type)) {

    }

    public static uint Type = 0xE04A24A3;
}
