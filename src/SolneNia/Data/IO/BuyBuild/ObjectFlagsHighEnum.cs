namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// High word of an object's placement flags: one bit each, U1 first, in the order PlacementFlagsHigh lists them.
/// </summary>
[Flags]
public enum ObjectFlagsHighEnum : uint
{
    U1 = 1u << 0,
    RequiresTransparentFloor = 1u << 1,
    MayIntersectGround = 1u << 2,
    RequiresHighWater = 1u << 3,
    MayIntersectOceanFloor = 1u << 4,
    AllowedInShallowOcean = 1u << 5,
    AllowedInSwimmableOcean = 1u << 6,
    ConformToSlope = 1u << 7,
    NonPlaceableOnBlockTop = 1u << 8,
    NonPlaceableOnStilts = 1u << 9,
    VisualGroupSlottingOnly = 1u << 10,
    AllowOnShallowPonds = 1u << 11,
    AllowedInShallowPond = 1u << 12,
    AllowedInDeepPond = 1u << 13,
    NonDeleteableDependent = 1u << 14,
    U16 = 1u << 15,
    U17 = 1u << 16,
    U18 = 1u << 17,
    U19 = 1u << 18,
    U20 = 1u << 19,
    U21 = 1u << 20,
    U22 = 1u << 21,
    U23 = 1u << 22,
    U24 = 1u << 23,
    U25 = 1u << 24,
    U26 = 1u << 25,
    U27 = 1u << 26,
    U28 = 1u << 27,
    U29 = 1u << 28,
    U30 = 1u << 29,
    U31 = 1u << 30,
    U32 = 1u << 31
}
