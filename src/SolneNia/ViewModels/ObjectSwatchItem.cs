/*
 * Presents one object catalog variant as a swatch whose textures come from the parent object's
 * meshes. InitTextures gathers textures from all LOD meshes, keeping each one that is not a swatch
 * texture or that belongs to this variant. The texture views then narrow that set to the parent's
 * selected LOD, drop meshes with shadow shaders, and keep one texture per key. The item listens to
 * the parent's PropertyChanged, so a change of LOD refreshes the bound texture lists, and Dispose
 * detaches that handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.Util;
using SolneNia.Resources;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Objects;

namespace SolneNia.ViewModels
{
	public class ObjectSwatchItem : BuyBuildSwatchContent
	{
		public ObjectCatalogResource	ObjectCatalog	=> SwatchResource as ObjectCatalogResource;
		public String					VariantName		=> ObjectDefinition.MaterialVariant;
		public UInt32					VariantId 
		{
			get
			{
				// An empty or null variant name gives 0. Any other name gives its FNV 32-bit hash.
				if (!String.IsNullOrEmpty( VariantName ))
					return FNV.Hash32( VariantName );
				return 0;
			}
		}

		public ObjectSwatchItem( ObjectCatalogResource objectCatalog, ObjectCustomContentViewModel parent ) : base( parent, objectCatalog )
		{
			Parent.PropertyChanged +=new System.ComponentModel.PropertyChangedEventHandler( OnParentPropertyChanged );
		}

		/// <summary>
		/// Check if the variant hash matches the swatch's variant name
		/// </summary>
		/// <param name="variant_hash">The variant hash.</param>
		public bool IsVariantOf( UInt32 variant_hash )
		{
			UInt32 hash = FNV.Hash32( VariantName );
			// A swatch without a variant name also accepts hash 0, which InitTextures passes for
			// textures that have no VariantId. A named variant needs an exact hash match.
			if (String.IsNullOrEmpty( VariantName ))
			{
				return (variant_hash == 0 || variant_hash == hash);
			}
			return variant_hash == hash;
		}

		void OnParentPropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs args )
		{
			// Only a change of LOD selection changes which textures are local, so other parent
			// notices are ignored.
			if (args.PropertyName == "SelectedLodLevel")
			{
				OnPropertyChanged( "LocalTextures" );
				OnPropertyChanged( "SelectedTexture" );
			}
		}

		public new ObjectCustomContentViewModel Parent => base.Parent as ObjectCustomContentViewModel;

		public override Sims4SwatchTextureBase SelectedTexture
		{
			get
			{
				// Picks the first local texture on first read. If there is none, the value stays
				// null and the next read tries again.
				if (_selectedTexture == null)
				{
					_selectedTexture = LocalTextures.FirstOrDefault();
				}
				return _selectedTexture;
			}
			set
			{
				if (!Equals( value, _selectedTexture ))
				{
					_selectedTexture = value;
					OnPropertyChanged( "SelectedTexture" );
				}
				// IsChanged is set even when the same texture is assigned again.
				IsChanged = true;
			}
		}

		public override String ToString()
		{
			return ObjectDefinition.Name.ToString();
		}

		protected override void InitTextures()
		{
			// Textures are taken from every mesh of every LOD. The filter for the selected LOD is
			// applied later, in SwatchTextures and LocalTextures.
			Textures = new List<Sims4SwatchTextureBase>( Parent.Lods.SelectMany( x => x.Meshes ).OfType<ObjectMeshItem>().SelectMany( x => x.Textures ).Where( x => !x.IsSwatchTexture || IsVariantOf( x.VariantId ?? 0 ) ) );
			SelectedTexture = LocalTextures.FirstOrDefault();
		}

		public virtual IEnumerable<Sims4SwatchTextureBase> SwatchTextures
		{
			get
			{
				if (Parent.SelectedLodLevel == null)
					return Enumerable.Empty<Sims4SwatchTextureBase>();
				// Grouping by key, then ordering each group by the DiffuseMap flag, keeps one
				// texture per key, preferring the diffuse one. For example, a key used as both a
				// normal map and a diffuse map yields only its diffuse entry. Diffuse textures
				// also come first in the result.
				return Textures
						.OfType<ObjectTextureViewModel>()
						.Where( x => Parent.SelectedLodLevel.Meshes.Contains( x.Mesh ) )
						.Where( x => !x.Mesh.Mesh.ShaderName().ToString().ToLower().Contains("shadow") )
						.GroupBy( x => x.Key )
						.Select( x => x.OrderByDescending( y => y.ShaderField==ShaderField.DiffuseMap ).First() )
						.OrderByDescending( y => y.ShaderField == ShaderField.DiffuseMap )
						.Distinct( new ObjectTextureComparer() )
						.ToArray();
			}
		}

		public virtual IEnumerable<Sims4SwatchTextureBase> LocalTextures
		{
			get
			{
				if (Parent.SelectedLodLevel == null)
					return Enumerable.Empty<Sims4SwatchTextureBase>();
				// Same pipeline as SwatchTextures, but limited to local textures and without the
				// final comparer pass.
				return Textures
						.OfType<ObjectTextureViewModel>()
						.Where( x => Parent.SelectedLodLevel.Meshes.Contains( x.Mesh ) )
						.Where( x => x.IsLocal )
						.Where( x => !x.Mesh.Mesh.ShaderName().ToString().ToLower().Contains( "shadow" ) )
						.GroupBy( x => x.Key )
						.Select( y => y.OrderByDescending( z => z.ShaderField == ShaderField.DiffuseMap ).First() )
						.OrderByDescending( y => y.ShaderField == ShaderField.DiffuseMap )
						.ToArray();
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			// Parent is a cast that gives null when the base parent is not an
			// ObjectCustomContentViewModel.
			if (Parent!=null)
				Parent.PropertyChanged -= OnParentPropertyChanged;
			ObjectDefinition = null;
			_selectedTexture = null;
		}

		public override String GetModelPrefix( Data.IO.BuyBuild.Geometry.Model model )
		{
			var od = ObjectDefinition;
			// The prefix is the 1-based position of the model's key in the definition's model
			// list, so the third entry gives "[3] ".
			var model_key = od.Model.Where( x => x.Equals( model.Key ) ).FirstOrDefault();
			var lod = od.Model.IndexOf( model_key )+1;
			return "[" + lod.ToString() + "] ";
		}

		public override IEnumerable<ISims4ShaderTexture> ExportTextures => SwatchTextures.OfType<ISims4ShaderTexture>().Where( x => x.ShaderField == ShaderField.DiffuseMap || x.ShaderField == ShaderField.AlphaMap );

		public class ObjectTextureComparer : IEqualityComparer<ObjectTextureViewModel>
		{
			public Boolean Equals(ObjectTextureViewModel x, ObjectTextureViewModel y )
			{
				// Null items or null keys never compare equal, not even to themselves, so Distinct
				// keeps each of them.
				if(x==null || y==null)
					return false;
				if(x.Key==null || y.Key==null)
					return false;
				return x.Key.Equals( y.Key );
			}

			public Int32 GetHashCode(ObjectTextureViewModel obj )
			{
				if (obj == null || obj.Key==null)
					return 0;
				return obj.Key.GetHashCode();
			}
		}
	}
}
