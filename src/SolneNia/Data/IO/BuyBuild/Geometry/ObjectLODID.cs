namespace SolneNia.Data.IO.BuyBuild.Geometry;

/// <summary>
/// Which level of detail a model LOD entry is; the shadow levels have bit 16 set.
/// </summary>
public enum ObjectLODID : uint
{
    HighDetail = 0x00000,
    MediumDetail = 0x00001,
    LowDetail = 0x00002,
    VeryLowDetail = 0x00003,
    ShadowHighDetail = 0x10000,
    ShadowMediumDetail = 0x10001,
    ShadowLowDetail = 0x10002,
    ShadowVeryLowDetail = 0x10003
}
