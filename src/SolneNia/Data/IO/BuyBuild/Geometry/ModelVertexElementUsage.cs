namespace SolneNia.Data.IO.BuyBuild.Geometry;

/// <summary>
/// What a model vertex element holds.
/// </summary>
public enum ModelVertexElementUsage : uint
{
    Position = 0,
    Normal = 1,
    UV = 2,
    BlendIndex = 3,
    BlendWeight = 4,
    Tangent = 5,
    Color = 6
}
