/*
 * Names the 32 bits of the low placement-flags word, bit 0 up to bit 31, so a stored uint reads as
 * a combination of named flags.
 */
namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// Low word of an object's placement flags: one bit each, in the order PlacementFlags lists them.
/// </summary>
[Flags]
public enum ObjectFlagsEnum : uint
{
    /// <summary>
    /// Each member is a single bit, so flags combine with | and are tested with &amp;; for example,
    /// Ceiling | Roof is 0x6.
    /// </summary>
    AdjustHeightOnWall = 1u << 0,
    Ceiling = 1u << 1,
    Roof = 1u << 2,
    RequiresFence = 1u << 3,
    ShowObjectIfWallDown = 1u << 4,
    AllowedOnSlope = 1u << 5,
    RepeatPlacement = 1u << 6,
    NonAbandonable = 1u << 7,
    RequiresTerrain = 1u << 8,
    EncourageOutdoor = 1u << 9,
    NonDeletableByUser = 1u << 10,
    RequiresWaterSurface = 1u << 11,
    AllowedInFountain = 1u << 12,
    NonInventoryableByUser = 1u << 13,
    NotBlueprintable = 1u << 14,
    IsHuman = 1u << 15,
    AllowedInPool = 1u << 16,
    OnWallTop = 1u << 17,
    EdgeAgainstWall = 1u << 18,
    CenterOnWall = 1u << 19,
    Diagonal = 1u << 20,
    SlottedToFence = 1u << 21,
    RequiresSlot = 1u << 22,
    ImmovableByUser = 1u << 23,
    NonDeleteable = 1u << 24,
    NonInventoryable = 1u << 25,
    EncourageIndoor = 1u << 26,
    GroundedAgainstWall = 1u << 27,
    AllowedOnWaterSurface = 1u << 28,
    ForceDesignable = 1u << 29,
    AlwaysBlueprintable = 1u << 30,
    /// <summary>
    /// This is 0x80000000; shifting the unsigned 1u keeps it a positive uint, where 1 &lt;&lt; 31
    /// would be a negative int.
    /// </summary>
    WallOptional = 1u << 31
}
