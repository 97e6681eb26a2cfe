namespace SolneNia.Data.IO.BuyBuild.Geometry;

/// <summary>
/// Flag word of a model mesh; the F members are bits with no known meaning, named by their value.
/// </summary>
[Flags]
public enum MeshFlags : uint
{
    BasinInterior = 0x1,
    HDExteriorLit = 0x2,
    PortalSide = 0x4,
    DropShadow = 0x8,
    ShadowCaster = 0x10,
    Foundation = 0x20,
    Pickable = 0x40,
    F80 = 0x80,
    F100 = 0x100,
    F200 = 0x200,
    F400 = 0x400,
    F800 = 0x800,
    F1000 = 0x1000,
    F2000 = 0x2000,
    ExtraBoundingBox = 0x4000,
    F8000 = 0x8000,
    F10000 = 0x10000,
    F20000 = 0x20000,
    F40000 = 0x40000,
    F80000 = 0x80000,
    F100000 = 0x100000,
    F200000 = 0x200000,
    F400000 = 0x400000,
    F800000 = 0x800000
}
