using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Core.Geometry;

/// <summary>
/// Represents mesh whose contents can be visualized in 3D.
/// </summary>
public interface IMesh
{
    /// <summary>
    /// Gets mesh items that are renderable i.e. contain at least triangle list of vertices.
    /// </summary>
    [Browsable(false)]
    [JsonIgnore]
    IEnumerable<MeshData> RenderableMeshes { get; }
}
