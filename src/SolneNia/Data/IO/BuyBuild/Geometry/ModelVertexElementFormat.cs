namespace SolneNia.Data.IO.BuyBuild.Geometry;

/// <summary>
/// Component layout of a model vertex element; ModelVertexFormat.FormatSize gives its size.
/// </summary>
public enum ModelVertexElementFormat : uint
{
    Float = 0,
    Float2 = 1,
    Float3 = 2,
    Float4 = 3,
    UByte4 = 4,
    ColorUByte4 = 5,
    Short2 = 6,
    Short4 = 7,
    UByte4N = 8,
    Short2N = 9,
    Short4N = 10,
    UShort2N = 11,
    UShort4N = 12
}
