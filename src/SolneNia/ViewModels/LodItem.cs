/*
 * Abstract view model for one level of detail of a mesh resource. Its constructor wraps the
 * parameterless ExportMesh and ImportMesh overloads in user commands. Subclasses supply the level,
 * the meshes, the mesh-group resources and the import and export work. RenderableMeshes passes on
 * only the meshes whose IsRenderable is true, and LodName doubles as the ToString and PreviewName
 * text.
 */
namespace SolneNia.ViewModels;

using Rendering;
using System.Windows.Input;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.ViewModels.Generic;

public abstract class LodItem : Sims4CustomContent, IMesh, IExportMesh
{
    private MeshItem _selectedMeshItem;
    private ICommand export_mesh_command;
    private ICommand import_mesh_command;

    public LodItem(CatalogSims4CustomContent parent) : base(parent)
    {
        // The lambdas call the parameterless overloads and do not await the Task they return.
        export_mesh_command = new GenericUserCommand(() =>
        {
            ExportMesh();
        });
        import_mesh_command = new GenericUserCommand(() =>
        {
            ImportMesh();
        });
    }

    public abstract uint Level { get; }

    public abstract IEnumerable<MeshItem> Meshes { get; }

    /// <summary>
    /// For Level 2 this yields "LOD 2".
    /// </summary>
    public virtual string LodName => $"LOD {Level}";

    /// <summary>
    /// Meshes with IsRenderable false are dropped before their MeshData is taken, and the remaining
    /// meshes keep their order.
    /// </summary>
    public virtual IEnumerable<MeshData> RenderableMeshes => Meshes.Where(x => x.IsRenderable).Select(x => x.MeshData);

    public override string ToString()
    {
        return LodName;
    }

    public abstract IList<IPackedResource> GetMeshGroups();

    public abstract void ReplaceMeshGroups(IList<IPackedResource> mesh_groups);

    public MeshItem SelectedMeshItem
    {
        get => _selectedMeshItem;
        set
        {
            // Assigning the current item again raises no notification and leaves IsChanged
            // untouched.
            if (Equals(value, _selectedMeshItem)) return;

            _selectedMeshItem = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public ICommand ImportMeshCommand => import_mesh_command;

    public ICommand ExportMeshCommand => export_mesh_command;

    public abstract int PolygonCount { get; }

    public abstract int VertexCount { get; }

    public abstract Task ExportMesh();

    public abstract void ExportMesh(Blender.BlenderUtilities blender_util, string blender_path);

    public abstract Task ImportMesh();

    public abstract void ImportMesh(Blender.BlenderUtilities blender_util, string blender_path);

    public abstract string ModelName { get; }

    public abstract void RefreshTexture();

    public abstract void RefreshMesh();

    public virtual string PreviewName => LodName;
}

public abstract class LodItem<T> : LodItem where T : CatalogSims4CustomContent
{
    protected T parent;

    protected LodItem(T parent) : base(parent)
    {

    }
}
