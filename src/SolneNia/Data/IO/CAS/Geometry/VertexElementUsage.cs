namespace SolneNia.Data.IO.CAS.Geometry;

/// <summary>
/// What a vertex element of a body geometry holds, stored as a 32-bit number.
/// </summary>
public enum VertexElementUsage : uint
{
    Position = 1,
    Normal = 2,
    UV = 3,
    BlendIndex = 4,
    BlendWeight = 5,
    Tangent = 6,
    Color = 7,
    Index = 10
}
