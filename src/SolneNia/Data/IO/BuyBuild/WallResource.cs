/*
 * Loads and saves a versioned wall record. After the version and common block it holds a list of
 * per-height material references, a list of corner entries with their texture references, a uint,
 * the swatch colors and a prototype id, in that order. Each list is stored as a count followed by
 * its entries. Each entry reads and writes its own bytes on the shared stream, so every entry must
 * consume exactly what it wrote.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.BuyBuild;

public class WallResource : BuyBuildSwatchResource
{
	public static uint Type = 0xD5F0F921;

	public class WallMaterialEntry : Serializable
	{
		private byte wallHeight;

		public WallMaterialEntry()
		{
			// A new entry defaults to height 3 with an empty material reference, so Write can run
			// on it without meeting a null material.
			WallHeight = 3;
			Material = new ExternalResource();
		}

		public byte WallHeight
		{
			get => wallHeight;
			set
			{
				if (wallHeight == value) return;
				wallHeight = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		private PackedResource material;

		public PackedResource Material
		{
			get => material;
			set
			{
				if (Equals(material, value)) return;
				material = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public override void Read(Stream stream)
		{
			// The reader is not disposed, because disposing a BinaryReader closes the stream that
			// the outer Read keeps using.
			BinaryReader reader = new(stream);
			WallHeight = reader.ReadByte();
			Material = new ExternalResource();
			// The key is stored as instance (ulong), then type and group (uint each), and Write
			// emits the same three in the same order.
			Material.Key.Instance = reader.ReadUInt64();
			Material.Key.Type = reader.ReadUInt32();
			Material.Key.Group = reader.ReadUInt32();
		}

		public override void Write(Stream stream)
		{
			BinaryWriter writer = new(stream);
			writer.Write(WallHeight);
			writer.Write(Material.Key.Instance);
			writer.Write(Material.Key.Type);
			writer.Write(Material.Key.Group);
		}
	}

	public class WallCornerEntry : Serializable
	{
		private WallCornerFlags flags;
		private byte wallHeight;
		private IPackedResource textureDiffuse;
		private IPackedResource textureNormal;
		private IPackedResource textureSpecular;

		public WallCornerEntry()
		{
			WallHeight = 3;
			Flags = new WallCornerFlags(0);
			TextureDiffuse = new ExternalResource();
			TextureNormal = new ExternalResource();
			TextureSpecular = new ExternalResource();
		}

		public WallCornerFlags Flags
		{
			get => flags;
			set
			{
				if (Equals(flags, value)) return;
				flags = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public byte WallHeight
		{
			get => wallHeight;
			set
			{
				if (wallHeight == value) return;
				wallHeight = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public IPackedResource TextureDiffuse
		{
			get => textureDiffuse;
			set
			{
				if (Equals(textureDiffuse, value)) return;
				textureDiffuse = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public IPackedResource TextureNormal
		{
			get => textureNormal;
			set
			{
				if (Equals(textureNormal, value)) return;
				textureNormal = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public IPackedResource TextureSpecular
		{
			get => textureSpecular;
			set
			{
				if (Equals(textureSpecular, value)) return;
				textureSpecular = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public override void Read(Stream stream)
		{
			BinaryReader reader = new(stream);
			// One byte packs both values: the low nibble is the wall height and the high nibble is
			// the flags. For example, 0x93 gives height 3 with RightSide and BumpSpec set.
			var flags = reader.ReadByte();
			WallHeight = (byte)(flags & 0x0F);
			Flags = new WallCornerFlags((byte)(flags & 0xF0));
			TextureDiffuse = new ExternalResource();
			TextureDiffuse.Key.Instance = reader.ReadUInt64();
			TextureDiffuse.Key.Type = reader.ReadUInt32();
			TextureDiffuse.Key.Group = reader.ReadUInt32();
			// The normal and specular references are created even when the stream does not carry
			// them, so they are never null after Read.
			TextureNormal = new ExternalResource();
			TextureSpecular = new ExternalResource();
			// BumpSpec decides whether two more keys follow: with byte 0x23 only the diffuse key
			// is read, and with 0x93 all three are.
			if (Flags.BumpSpec)
			{
				TextureNormal.Key.Instance = reader.ReadUInt64();
				TextureNormal.Key.Type = reader.ReadUInt32();
				TextureNormal.Key.Group = reader.ReadUInt32();
				TextureSpecular.Key.Instance = reader.ReadUInt64();
				TextureSpecular.Key.Type = reader.ReadUInt32();
				TextureSpecular.Key.Group = reader.ReadUInt32();
			}
		}

		public override void Write(Stream stream)
		{
			BinaryWriter writer = new(stream);
			// The OR only round-trips while WallHeight stays within 0 to 15 and Flags.Value has
			// its low nibble clear. For example, a height of 3 with flags 0x90 writes 0x93.
			var flags = WallHeight | Flags.Value;
			writer.Write((byte)flags);
			writer.Write(TextureDiffuse.Key.Instance);
			writer.Write(TextureDiffuse.Key.Type);
			writer.Write(TextureDiffuse.Key.Group);
			// Without BumpSpec, the normal and specular keys are left out of the output whatever
			// they hold.
			if (Flags.BumpSpec)
			{
				writer.Write(TextureNormal.Key.Instance);
				writer.Write(TextureNormal.Key.Type);
				writer.Write(TextureNormal.Key.Group);
				writer.Write(TextureSpecular.Key.Instance);
				writer.Write(TextureSpecular.Key.Type);
				writer.Write(TextureSpecular.Key.Group);
			}
		}
	}

	private List<WallMaterialEntry> wallMaterials;

	public List<WallMaterialEntry> WallMaterials
	{
		get => wallMaterials;
		set
		{
			if (Equals(wallMaterials, value)) return;
			wallMaterials = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private List<WallCornerEntry> wallCorners;

	public List<WallCornerEntry> WallCorners
	{
		get => wallCorners;
		set
		{
			if (Equals(wallCorners, value)) return;
			wallCorners = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint unknown1;

	public uint Unknown1
	{
		get => unknown1;
		set
		{
			if (unknown1 == value) return;
			unknown1 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public WallResource(IResourceKey key) : base(key)
	{
		WallMaterials = new List<WallMaterialEntry>();
		WallCorners = new List<WallCornerEntry>();
	}

	public WallResource() : this(new ResourceKey(Type))
	{
	}

	public override void Read(Stream stream)
	{
		BinaryStreamWrapper reader = new(stream);
		Version = reader.ReadUInt32();
		this.CheckVersion(0x07);
		Common.Read(stream);
		// Counts are signed ints, so a zero or negative count runs the loop no times and leaves an
		// empty list.
		int wallMaterialsLength = reader.ReadInt32();
		// The lists are replaced rather than cleared, so a list obtained before Read no longer
		// reflects this resource.
		WallMaterials = new List<WallMaterialEntry>();
		for (int i = 0; i < wallMaterialsLength; i++)
		{
			WallMaterialEntry material = new();
			material.Read(stream);
			WallMaterials.Add(material);
		}

		int wallCornersLength = reader.ReadInt32();
		WallCorners = new List<WallCornerEntry>();
		for (int i = 0; i < wallCornersLength; i++)
		{
			WallCornerEntry corner = new();
			corner.Read(stream);
			WallCorners.Add(corner);
		}

		Unknown1 = reader.ReadUInt32();
		var colors = reader.ReadByte();
		SwatchColors = new();
		for (int i = 0; i < colors; i++)
		{
			SwatchColors.Add(reader.ReadColor());
		}

		PrototypeId = reader.ReadUInt64();
	}

	public override void Write(Stream stream)
	{
		BinaryStreamWrapper writer = new(stream);
		writer.Write(Version);
		Common.Write(stream);
		writer.Write(WallMaterials.Count);
		foreach (var wallMaterial in WallMaterials)
		{
			wallMaterial.Write(stream);
		}

		writer.Write(WallCorners.Count);
		foreach (var wallCorner in WallCorners)
		{
			wallCorner.Write(stream);
		}

		writer.Write(Unknown1);
		// The count is cast to a byte, so it matches the colors written after it only while there
		// are at most 255 of them.
		writer.Write((byte)SwatchColors.Count);
		foreach (var wallMaterial in SwatchColors)
		{
			writer.Write(wallMaterial);
		}

		writer.Write(PrototypeId);
	}
}
