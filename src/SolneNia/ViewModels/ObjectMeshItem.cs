/*
 * Wraps one ModelMesh of a buy/build LOD for preview and export. The material is either a single
 * MaterialDefinition or a MaterialSet, and CurrentMaterialDefinition picks one definition from the
 * set using the selected swatch's variant. RenderTexture finds that definition's diffuse image
 * among the selected swatch's textures. MeshData reads vertices and indices, loading the buffers
 * from GlobalSource when they are not already resolved, and attaches the texture. Polygon and
 * vertex counts, SkinData and RefreshMesh all read the parent LOD's selected state or its
 * BuyBuildRoot selections, so those selections must be set before these members are read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using Microsoft.Win32;
using SolneNia.Blender;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Objects;
using static SolneNia.TC;

namespace SolneNia.ViewModels;

public class ObjectMeshItem : MeshItem
{
   private readonly ModelMesh mesh;
   public IEnumerable<ObjectTextureViewModel> Textures
   {
      get
      {
         // A new list is built on every get, so callers get a snapshot of the current material.
         List<ObjectTextureViewModel> textures = new();
         if (MaterialDefinition != null)
         {
            foreach (var shader_data in MaterialDefinition?.Material.Items)
            {
               if (shader_data.Texture != null)
               {
                  // A color-blended terrain texture expands into one entry per texture inside that
                  // resource; if the resource cannot be found, the shader item is skipped.
                  if (shader_data.Texture.Key.Type == ColorBlendedTerrainResource.Type)
                  {
                     var cbt = GlobalSource.Find(shader_data.Texture.Key)?.Data<ColorBlendedTerrainResource>();
                     if (cbt == null) continue;
                     foreach (var tx in cbt.Textures)
                     {
                        textures.Add(new CBTSims4SwatchTexture(this, shader_data, null, cbt, tx));
                     }
                  }
                  else
                  {
                     textures.Add(new ObjectTextureViewModel(this, shader_data));
                  }
               }
            }
         }
         else if (MaterialSet != null)
         {
            // Each set entry whose material is a MaterialDefinition contributes its textured
            // shader items, and each entry's view model carries the entry itself. Color-blended
            // terrain keys expand per texture, and an unresolved one falls back to a single plain
            // entry instead of being skipped.
            textures.AddRange(from entry in MaterialSet?.Entries
                              select new
                              { entry, matd = entry.Material.Resource as MaterialDefinition } into a
                              where a.matd != null
                              from shader_data in a.matd.Material.Items
                              where shader_data.Texture != null
                              select new { a, shader_data } into a
                              select new
                              { a, 
                                 cbt = a.shader_data.Texture.Key.Type == ColorBlendedTerrainResource.Type 
                                          ? GlobalSource.Find(a.shader_data.Texture.Key)?.Data<ColorBlendedTerrainResource>() 
                                          : null 
                              } into a
                              let texture_list = a.cbt == null 
                                 ? new ObjectTextureViewModel[1] { new ObjectTextureViewModel(this, a.a.shader_data, a.a.a.entry) } 
                                 : a.cbt.Textures.Select(tx => new CBTSims4SwatchTexture(this, a.a.shader_data, null, a.cbt, tx)).Cast<ObjectTextureViewModel>() 
                              from tx in texture_list
                              select tx);
         }

         return textures;
      }
   }

   public ObjectMeshItem(ModelMesh mesh, LodItem lod_item) : base(lod_item)
   {
      this.mesh = mesh;
      // Created once per item; it is null when no ObjectMesh renderer delegate is registered.
      Preview = PreviewRenderers.ObjectMesh?.Invoke(this);
   }

   public void RefreshTexture()
   {
      Preview?.RefreshTexture();
   }

   public uint HexName => Mesh.Name;
   public ModelMesh Mesh => mesh;

   public IMeshRenderer Preview { get; }
   public BuyBuildLodItem LODItem => Parent as BuyBuildLodItem;
   public ModelLOD ModelResource => LODItem.ModelLOD;
   public IPackedResource Material => Mesh?.Material?.Resource;
   public Sims4Image RenderTexture
   {
      get
      {
         var curmatd = CurrentMaterialDefinition?.Material?.DiffuseMap?.Texture?.Key;
         if (curmatd == null) return null;
         // The first texture in the selected buy/build swatch whose key equals the diffuse key
         // wins.
         var image = LODItem.BuyBuildRoot.SelectedBuyBuildSwatch.Textures.Where(x => x.Key.Equals(curmatd))
            .Select(x => x.Image)
            .FirstOrDefault();
         if (curmatd?.Type == ColorBlendedTerrainResource.Type && image == null)
         {
            // For terrain keys with no direct match, the image selected in the swatch view is used
            // instead.
            image = LODItem?.BuyBuildRoot?.SelectedSwatch?.SelectedTexture?.Image;
         }
         return image;
      }
   }
   public MaterialDefinition MaterialDefinition => Material as MaterialDefinition;
   public MaterialSet MaterialSet => Material as MaterialSet;
   public MaterialDefinition CurrentMaterialDefinition
   {
      get
      {
         // A direct definition always takes priority over a set.
         if (MaterialDefinition != null) return MaterialDefinition;
         if (MaterialSet == null) return null;
         var variant = LODItem.BuyBuildRoot.SelectedBuyBuildSwatch.MaterialVariantId;
         // Only entries for variant 0 or the selected variant qualify. Descending variant order
         // makes a matching variant beat the variant-0 default, and ties go to the lowest StateId.
         // For example, with variant 5 and entries (0,0), (5,2) and (5,1), entry (5,1) is chosen.
         // If that entry's material is not a MaterialDefinition, the result is null.
         return (from x in MaterialSet.Entries
                 where x.VariantId == 0 || x.VariantId == variant
                 orderby x.VariantId descending, x.StateId
                 select x.Material.Resource as MaterialDefinition).FirstOrDefault();
      }
   }
   
   public override MeshData MeshData
   {
      get
      {
         // Empty arrays are the result whenever reading fails, so callers never receive null
         // buffers.
         MeshData data = new()
         {
            Verts = new Vertex[0],
            Indices = new int[0]
         };

         try
         {
            // A resource that is already loaded is used as is; otherwise it is looked up by key.
            var vertex_buffer = mesh.VertexBuffer.Resource as VertexBuffer
                                ?? GlobalSource.Find(mesh.VertexBuffer.Resource.Key)?.Data<VertexBuffer>();
            var index_buffer = mesh.IndexBuffer.Resource as IndexBuffer
                               ?? GlobalSource.Find(mesh.IndexBuffer.Resource.Key)?.Data<IndexBuffer>();
            data.Verts = vertex_buffer.ReadVertices(Mesh);
            data.Indices = index_buffer.GetIndices(Mesh);

            if (RenderTexture is { } img)
            {
               var bmp = img.Bitmap;
               data.DiffuseTexture = new[] { bmp };

               var matd = CurrentMaterialDefinition;
               // Alpha is ignored unless the bitmap has an alpha channel and the material has an
               // alpha map with a nonzero type key.
               data.IgnoreAlpha = true;
               if (matd != null && data.DiffuseTexture != null && DDS.IsAlphaBitmap(bmp))
               {
                  if (matd.Material.AlphaMap?.Texture != null && matd.Material.AlphaMap.Texture.Key.Type > 0)
                  {
                     data.IgnoreAlpha = false;
                  }
               }
            }
         }
         catch (EndOfStreamException e)
         {
            // Only a truncated stream is caught. If the index read fails, the vertices already
            // read remain alongside the empty indices.
            SolneNia.Logging.BRADATOLog.Instance.Log(new Exception($@"Bad mesh data group {mesh.Name:X8} in package {LODItem.Parent.LocalPackage.Filename}", e));
         }
         return data;
      }
   }

   public override int PolygonCount
   {
      // With no selected state, state 0 is matched; if no geometry state matches, the whole mesh's
      // count is used.
      get { var x = mesh.GeometryStates.FirstOrDefault(x => x.State == (LODItem.SelectedState?.State ?? 0u));
         if (x != null) return x.PrimitiveCount;
         return Mesh.PrimitiveCount;
      }
   }

   public override int VertexCount {
      get
      { 
         // Vertex counts follow the same state lookup and fallback as PolygonCount.
         var x = mesh.GeometryStates.FirstOrDefault(x => x.State == (LODItem.SelectedState?.State ?? 0u));
         if (x != null) return x.VertexCount;
         return Mesh.VertexCount;
      }
   }

   /// <summary>
   /// Eight uppercase hex digits, e.g. 0x1A2B becomes "00001A2B".
   /// </summary>
   public override string Name => Mesh.Name.ToString("X8");
   public override string ToString()
   {
      return Name;
   }

   public override IEnumerable<SkinData> SkinData
   {
      get
      {
         List<SkinData> result = new();
         var bones = Mesh.Bones;
         if (Mesh.SkinController == null) return Enumerable.Empty<SkinData>();

         var sc = Mesh.SkinController.Resource as SkinController;
         var rig = LODItem.BuyBuildRoot.SelectedRig?.RigResource;
         // If the controller does not resolve to a SkinController or no rig is selected, the
         // result is an empty list.
         if (sc != null && rig != null)
         {
            foreach (var hash in bones)
            {
               // A bone's name is recovered by hashing each rig bone name with 32-bit FNV and
               // comparing; it stays null if nothing matches.
               var name = (rig?.Bones)?.Where(x => FNV.Hash32(x.Name) == hash.BoneNameHash).Select(x => x.Name).FirstOrDefault();
               var bp = sc.BindPoseBones.FirstOrDefault(x => x.BoneNameHash == hash.BoneNameHash);
               // Identity is used for bones that have no bind pose entry.
               float[][] mat = {
                  new []
                  {
                     1f, 0f, 0f, 0f
                  },
                  new []
                  {
                     0f, 1f, 0f, 0f
                  },
                  new []
                  {
                     0f, 0f, 1f, 0f
                  },
                  new []
                  {
                     0f, 0f, 0f, 1f
                  }
               };
               if (bp != null)
               {
                  // The 3x3 block is copied row for row, while the translation in the fourth
                  // column (M14, M24, M34) is moved into the fourth row; mat[3][3] stays 1 and
                  // mat[0..2][3] stay 0.
                  mat[0][0] = bp.InverseBindPose.M11;
                  mat[0][1] = bp.InverseBindPose.M12;
                  mat[0][2] = bp.InverseBindPose.M13;
                  mat[1][0] = bp.InverseBindPose.M21;
                  mat[1][1] = bp.InverseBindPose.M22;
                  mat[1][2] = bp.InverseBindPose.M23;
                  mat[2][0] = bp.InverseBindPose.M31;
                  mat[2][1] = bp.InverseBindPose.M32;
                  mat[2][2] = bp.InverseBindPose.M33;
                  mat[3][0] = bp.InverseBindPose.M14;
                  mat[3][1] = bp.InverseBindPose.M24;
                  mat[3][2] = bp.InverseBindPose.M34;
               }
               result.Add(new SkinData()
               {
                  BindPoseMatrix = mat,
                  Name = name
               });
            }
         }

         return result;
      }
   }

   public void RefreshMesh()
   {
      if (Preview != null)
      {
         // The selected state is pushed to the preview before refreshing, and a null selection is
         // passed through as null.
         Preview.State = LODItem.SelectedState?.State;
         Preview.RefreshMesh();
      }
   }
}
