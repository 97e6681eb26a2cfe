namespace SolneNia.Data.IO.BuyBuild.Lights;

/// <summary>
/// The kind of a light occluder, kept as the number read.
/// </summary>
public enum OccluderType : uint
{
}
