using System.Collections.Generic;

namespace SolneNia.ViewModels.Generic;

/// <summary>
/// Content whose meshes can be exported and imported one by one.
/// </summary>
public interface IHasExportMeshes
{
    IEnumerable<IExportMesh> ExportMeshes { get; }
}
