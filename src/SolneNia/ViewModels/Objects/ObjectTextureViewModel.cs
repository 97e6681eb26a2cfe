/*
 * Wraps one texture of an object mesh, pairing a shader with an optional material set entry. The
 * texture counts as local only when the local package holds its key. Its image is read from the
 * global source reached through the mesh's LOD item.
 */
namespace SolneNia.ViewModels.Objects;

using Data.IO.Core;
using Data.IO.Material;
using Generic;
using Rendering;
using Images = Data.IO.Images;

public class ObjectTextureViewModel : Sims4SwatchTexture
{
    public ObjectTextureViewModel(ObjectSwatchItem object_swatch_item, ObjectMeshItem mesh, ShaderData shader, MaterialSetEntry entry) : base(object_swatch_item, shader)
    {
        Mesh = mesh;
        Entry = entry;
    }
    public ObjectTextureViewModel(ObjectMeshItem mesh, ShaderData shader, MaterialSetEntry entry = null) : base(mesh, shader)
    {
        Mesh = mesh;
        Shader = shader;
        Entry = entry;
    }

    /// <summary>
    /// Without an entry the texture is not a swatch texture, and StateId and VariantId read as
    /// null.
    /// </summary>
    public bool IsSwatchTexture => Entry != null;

    public uint? StateId => Entry?.StateId;
    public uint? VariantId => Entry?.VariantId;
    public MaterialSetEntry Entry { get; }
    public ObjectMeshItem Mesh { get; }

    public ShaderData Shader { get; }

    public override bool IsLocal => !IsReadonly;

    public override bool IsReadonly
    {
        get
        {
            // A missing local handle makes the texture read-only, which also makes IsLocal false.
            var handle = LocalPackage.FindKey(ShaderData.Texture.Key);
            if (handle == null)
                return true;
            return false;
        }
    }

    public override Images.Sims4Image Image => RenderTexture;

    public Images.Sims4Image RenderTexture => Mesh.LODItem.BuyBuildRoot.GlobalSource.Find(ShaderData.Texture.Key)?.Data<Images.DSTImageResource>();

    public override IResourceKey Key => ShaderData.Texture.Key;

    /// <summary>
    /// The mesh's own material definition wins. The entry's material resource is used only when
    /// that is null, and it reads as null if it is not a MaterialDefinition.
    /// </summary>
    public MaterialDefinition MaterialDefinition => Mesh.MaterialDefinition ?? (Entry?.Material.Resource as MaterialDefinition);
}
