namespace SolneNia.ViewModels.Generic;

/// <summary>
/// One level of detail of a mesh, with the counts the preview shows.
/// </summary>
public interface ILevelOfDetail
{
    string LODName { get; }

    int PolygonCount { get; }

    int VertexCount { get; }
}
