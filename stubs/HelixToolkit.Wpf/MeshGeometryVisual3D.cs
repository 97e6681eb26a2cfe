// Stand-in for HelixToolkit.Wpf's mesh visual (not served here): a ModelVisual3D showing one
// mesh, filled with Fill where no Material is given.
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf;

public class MeshGeometryVisual3D : ModelVisual3D
{
    private readonly GeometryModel3D model = new();
    private Material material;
    private Brush fill;

    public MeshGeometryVisual3D()
    {
        Content = model;
    }

    public MeshGeometry3D MeshGeometry
    {
        get => (MeshGeometry3D)model.Geometry;
        set => model.Geometry = value;
    }

    public Material Material
    {
        get => material;
        set { material = value; UpdateMaterial(); }
    }

    public Material BackMaterial
    {
        get => model.BackMaterial;
        set => model.BackMaterial = value;
    }

    public Brush Fill
    {
        get => fill;
        set { fill = value; UpdateMaterial(); }
    }

    /// <summary>False takes the mesh out of the scene.</summary>
    public bool Visible
    {
        get => Content != null;
        set => Content = value ? model : null;
    }

    private void UpdateMaterial()
    {
        model.Material = material ?? (fill == null ? null : new DiffuseMaterial(fill));
    }
}
