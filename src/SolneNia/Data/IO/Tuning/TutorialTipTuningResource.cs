/*
 * Tuning resource whose fixed type id builds its default key; TuningResourceBase registers it as
 * tutorial_tip.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

public class TutorialTipTuningResource : TuningResourceBase {

    public TutorialTipTuningResource(IResourceKey key) : base(key) {
    }

    public TutorialTipTuningResource() : this(new ResourceKey(Type)) {

    }

    public static uint Type = 0x8FB3E0B1;
}
