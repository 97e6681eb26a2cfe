/*
 * Reads and writes a stairs resource in a fixed binary order and exposes each field as a property
 * that raises change notifications. The constructor fills every key slot with a key object first,
 * because Read then sets the Instance, Type and Group of those existing objects. Write emits the
 * same fields in the same order, so a Read followed by a Write keeps the layout. Each setter
 * returns early on an equal value; otherwise it sets IsChanged and raises PropertyChanged.
 */
using SolneNia.Data.IO.Core;
using Color = SolneNia.Data.IO.Core.Geometry.Color;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild
{
	public class StairsResource : BuyBuildSwatchVariantResource, IBuyBuildModelResource
	{
		/// <summary>
		/// Hides the base class's static Type, so the parameterless constructor builds its key from
		/// this value.
		/// </summary>
		public new static uint Type = 0x9A20CD1C;

		private uint mMaterialVariant;
		private byte b4;
		private byte b3;
		private byte b2;
		private byte b1;
		/// <summary>
		/// The key fields are never replaced during Read, only changed in place, so they must be
		/// non-null before Read runs.
		/// </summary>
		private IResourceKey objectKey;
		private IResourceKey wallKey;
		private IResourceKey unknownKey;
		private IResourceKey model3;
		private IResourceKey model2;
		private IResourceKey model1;
		private AuralMaterials auralMaterials;

		public override uint MaterialVariant
		{
			get { return mMaterialVariant; }
			set
			{
				// An equal value returns early, so IsChanged is not set and no event is raised.
				if ( mMaterialVariant == value )
					return;

				mMaterialVariant = value;
				IsChanged = true;
				OnPropertyChanged( "MaterialVariant" );
			}
		}

		/// <summary>
		/// Each model slot gets a key typed as a model, and the wall and object slots get their own
		/// types, so a new resource starts with typed but otherwise empty references.
		/// </summary>
		public StairsResource( IResourceKey key ) : base( key )
		{
			Model1 = new ResourceKey( Geometry.Model.Type );
			Model2 = new ResourceKey( Geometry.Model.Type );
			Model3 = new ResourceKey( Geometry.Model.Type );
			AuralMaterials = new AuralMaterials();
			UnknownKey = new ResourceKey();
			WallKey = new ResourceKey( WallResource.Type );
			ObjectKey = new ResourceKey( ObjectDefinitionResource.Type );
			// Matches the version number that Read passes to CheckVersion.
			Version = 10;
		}

		public StairsResource() : this( new ResourceKey( Type ) )
		{
		}

		/// <summary>
		/// B4 is stored last in the stream, after the swatch colors, unlike B1 to B3.
		/// </summary>
		public byte B4
		{
			get { return b4; }
			set
			{
				if ( b4 == value )
					return;

				b4 = value;
				IsChanged = true;
				OnPropertyChanged( "B4" );
			}
		}

		public byte B3
		{
			get { return b3; }
			set
			{
				if ( b3 == value )
					return;

				b3 = value;
				IsChanged = true;
				OnPropertyChanged( "B3" );
			}
		}

		public byte B2
		{
			get { return b2; }
			set
			{
				if ( b2 == value )
					return;

				b2 = value;
				IsChanged = true;
				OnPropertyChanged( "B2" );
			}
		}

		public byte B1
		{
			get { return b1; }
			set
			{
				if ( b1 == value )
					return;

				b1 = value;
				IsChanged = true;
				OnPropertyChanged( "B1" );
			}
		}

		public IResourceKey ObjectKey
		{
			get { return objectKey; }
			set
			{
				// The static Equals also handles a null on either side before it calls the key's
				// own Equals.
				if ( Equals( objectKey, value ) )
					return;

				objectKey = value;

				IsChanged = true;
				OnPropertyChanged( "ObjectKey" );
			}
		}

		public IResourceKey WallKey
		{
			get { return wallKey; }
			set
			{
				if ( Equals( wallKey, value ) )
					return;

				wallKey = value;

				IsChanged = true;
				OnPropertyChanged( "WallKey" );
			}
		}

		public IResourceKey UnknownKey
		{
			get { return unknownKey; }
			set
			{
				if ( Equals( unknownKey, value ) )
					return;

				unknownKey = value;
				IsChanged = true;
				OnPropertyChanged( "UnknownKey" );
			}
		}

		public IResourceKey Model3
		{
			get { return model3; }
			set
			{
				if ( Equals( model3, value ) )
					return;

				model3 = value;

				IsChanged = true;
				// Also raises the change event for Models, so views bound to the combined list
				// refresh when one slot changes.
				OnPropertyChanged( "Models" );
				OnPropertyChanged( "Model3" );
			}
		}

		public IResourceKey Model2
		{
			get { return model2; }
			set
			{
				if ( Equals( model2, value ) )
					return;

				model2 = value;

				IsChanged = true;
				OnPropertyChanged( "Models" );
				OnPropertyChanged( "Model2" );
			}
		}

		public IResourceKey Model1
		{
			get { return model1; }
			set
			{
				if ( Equals( model1, value ) )
					return;

				model1 = value;

				IsChanged = true;
				OnPropertyChanged( "Models" );
				OnPropertyChanged( "Model1" );
			}
		}

		[Browsable(false)]
		public IEnumerable<IResourceKey> Models => new IResourceKey[] { Model1, Model2, Model3 };

		public AuralMaterials AuralMaterials
		{
			get { return auralMaterials; }
			set
			{
				if ( Equals( auralMaterials, value ) )
					return;

				auralMaterials = value;

				IsChanged = true;
				OnPropertyChanged( "AuralMaterials" );
			}
		}

		public override void Read( Stream stream )
		{
			var reader = new BinaryStreamWrapper( stream );

			// The version is read first and checked by CheckVersion before any other field is
			// read.
			Version = reader.ReadUInt32();
			this.CheckVersion( 10, 0 );

			// The common block and the aural materials come before the keys, and their lengths
			// decide where the first key starts.
			Common.Read( stream );
			AuralMaterials.Read( stream );

			// Each key takes 16 bytes: an 8-byte instance, then a 4-byte type, then a 4-byte
			// group. The six keys together take 96 bytes.
			Model1.Instance = reader.ReadUInt64();
			Model1.Type = reader.ReadUInt32();
			Model1.Group = reader.ReadUInt32();
			Model2.Instance = reader.ReadUInt64();
			Model2.Type = reader.ReadUInt32();
			Model2.Group = reader.ReadUInt32();
			Model3.Instance = reader.ReadUInt64();
			Model3.Type = reader.ReadUInt32();
			Model3.Group = reader.ReadUInt32();
			UnknownKey.Instance = reader.ReadUInt64();
			UnknownKey.Type = reader.ReadUInt32();
			UnknownKey.Group = reader.ReadUInt32();
			WallKey.Instance = reader.ReadUInt64();
			WallKey.Type = reader.ReadUInt32();
			WallKey.Group = reader.ReadUInt32();
			ObjectKey.Instance = reader.ReadUInt64();
			ObjectKey.Type = reader.ReadUInt32();
			ObjectKey.Group = reader.ReadUInt32();
			// These assignments go through the setters, so reading values that differ from the
			// current ones sets IsChanged and raises events.
			B1 = reader.ReadByte();
			B2 = reader.ReadByte();
			B3 = reader.ReadByte();
			MaterialVariant = reader.ReadUInt32();
			PrototypeId = reader.ReadUInt64();

			// The count is a single byte. For example, a count of 2 is followed by two colors and
			// then B4.
			byte swatchColorsCount = reader.ReadByte();
			// The list is cleared first, so colors from an earlier Read are not kept.
			SwatchColors.Clear();
			for (int i = 0; i < swatchColorsCount; i++)
				SwatchColors.Add(reader.ReadColor());

			B4 = reader.ReadByte();
		}

		public override void Write( Stream stream )
		{
			var writer = new BinaryStreamWrapper( stream );

			writer.Write( Version );

			Common.Write( stream );
			AuralMaterials.Write( stream );

			writer.Write( Model1.Instance );
			writer.Write( Model1.Type );
			writer.Write( Model1.Group );
			writer.Write( Model2.Instance );
			writer.Write( Model2.Type );
			writer.Write( Model2.Group );
			writer.Write( Model3.Instance );
			writer.Write( Model3.Type );
			writer.Write( Model3.Group );
			writer.Write( UnknownKey.Instance );
			writer.Write( UnknownKey.Type );
			writer.Write( UnknownKey.Group );
			writer.Write( WallKey.Instance );
			writer.Write( WallKey.Type );
			writer.Write( WallKey.Group );
			writer.Write( ObjectKey.Instance );
			writer.Write( ObjectKey.Type );
			writer.Write( ObjectKey.Group );
			writer.Write( B1 );
			writer.Write( B2 );
			writer.Write( B3 );
			writer.Write( MaterialVariant );
			writer.Write( PrototypeId );

			// The count is written as one byte to match what Read expects.
			writer.Write((byte)SwatchColors.Count);
			foreach (Color color in SwatchColors)
				writer.Write(color);

			writer.Write( B4 );
		}

		/// <summary>
		/// Returns the same three keys as Models.
		/// </summary>
		public IEnumerable<IResourceKey> AllModels() => new IResourceKey[] { Model1, Model2, Model3 };
	}
}
