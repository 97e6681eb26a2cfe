namespace SolneNia.Data.IO.BuyBuild.Geometry;

/// <summary>
/// Flags of a model's LOD entry.
/// </summary>
[Flags]
public enum ModelLODFlags : uint
{
    None = 0,
    Portal = 0x1,
    Door = 0x2,
    EdgeWallMask = 0x4
}
