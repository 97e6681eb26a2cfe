using SolneNia.Blender;

namespace SolneNia.ViewModels;

/// <summary>
/// A mesh that can be written to a Blender scene and read back from one.
/// </summary>
public interface IExportMesh
{
    void ExportMesh(BlenderUtilities blender_util, string blender_path);

    void ImportMesh(BlenderUtilities blender_util, string blender_path);
}
