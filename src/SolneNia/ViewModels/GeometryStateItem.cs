/*
 * A view-model entry for one geometry state of a buy/build LOD. It holds the state id and a weak
 * link to the LOD it came from. Export and import first make this entry the LOD's selected state
 * through Window.Invoke, then hand the work to the LOD. Equality and hashing look only at the
 * state value.
 */
using System;
using System.IO.Compression;
using System.Windows;
using Ionic.Zlib;
using SolneNia.Blender;
using SolneNia.Data.IO;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Logging;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Objects;
using SolneNia.Core;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;

namespace SolneNia.ViewModels;

public class GeometryStateItem : Sims4CustomContent, IExportMesh
{
   private uint? state;
   /// <summary>
   /// Weak link to the parent LOD; Lod yields null once the target is collected or when it is not a
   /// BuyBuildLodItem.
   /// </summary>
   private WeakReference lod_item;

   protected bool Equals(GeometryStateItem other)
   {
      return state == other.state;
   }

   public override bool Equals(object obj)
   {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      if (obj.GetType() != GetType()) return false;
      return Equals((GeometryStateItem)obj);
   }

   public override int GetHashCode()
   {
      // A null state hashes the same as state 0, while Equals still treats null and 0 as
      // different.
      return state.GetValueOrDefault().GetHashCode();
   }

   private BuyBuildLodItem Lod => lod_item.Target as BuyBuildLodItem;

   public GeometryStateItem(LodItem other, uint? state) : base(other)
   {
      lod_item = new WeakReference(other);
      this.state = state;
   }

   public override string ToString()
   {
      return Hash;
   }

   #region export

   public void ExportMesh(BlenderUtilities blender_util, string blender_path)
   {
      // Selecting this state comes before the call, so the LOD's export runs with this state
      // selected.
      Window.Invoke(() => Lod.SelectedState = this);
      Lod.ExportMesh(blender_util, blender_path);
   }

   public void ImportMesh(BlenderUtilities blender_util, string blender_path)
   {
      Window.Invoke(() => Lod.SelectedState = this);
      Lod.ImportMesh(blender_util, blender_path);
   }

   #endregion
  
   /// <summary>
   /// A null state is named as state 0.
   /// </summary>
   public string Hash => GeostateNameProvider.GetName(state.GetValueOrDefault());
   public uint State => state.GetValueOrDefault();
   
   public string LodName
   {
      get
      {
         return Lod.LodName + "_" + Hash;
      }
   }
}
