namespace SolneNia.Data.IO.BuyBuild.Geometry;

/// <summary>
/// How a model mesh's indices make primitives; the low byte of the mesh's primitive word.
/// </summary>
public enum ModelPrimitiveType : uint
{
    PointList = 0,
    LineList = 1,
    LineStrip = 2,
    TriangleList = 3,
    TriangleFan = 4,
    TriangleStrip = 5,
    QuadList = 6,
    DisplayList = 7
}
