namespace SolneNia.Data.IO.CAS.Geometry;

/// <summary>
/// Component type of a vertex element of a body geometry, stored as a 32-bit number.
/// </summary>
public enum VertexElementFormat : uint
{
    Float = 1,
    Byte = 2,
    ARGB = 3,
    Uint = 4
}
