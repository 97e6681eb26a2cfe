/*
 * Abstract mesh view model exposing counts, a name, skin bind data and geometry. IsRenderable
 * defaults to true, so a LOD's RenderableMeshes includes every mesh unless a subclass overrides
 * it.
 */
namespace SolneNia.ViewModels;

using SolneNia.Data.IO.Core.Geometry;
using SolneNia.ViewModels.Generic;

public abstract class MeshItem : Sims4CustomContent
{
    protected MeshItem(ISims4CustomContent other) : base(other)
    {
    }

    public abstract int PolygonCount { get; }

    public abstract int VertexCount { get; }

    public abstract string Name { get; }

    public abstract IEnumerable<SkinData> SkinData { get; }

    public abstract MeshData MeshData { get; }

    public virtual bool IsRenderable => true;
}

public struct SkinData
{
    public string Name { get; set; }
    public float[][] BindPoseMatrix { get; set; }
}
