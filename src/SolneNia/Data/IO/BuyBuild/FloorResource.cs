/*
 * Holds a floor buy/build resource and converts it to and from binary. After the version and the
 * shared Common block, the stream holds the aural materials, the material keys, the swatch
 * colours, Unknown and PrototypeId, and Write emits them in the same order Read consumes them.
 * Material keys are read as bare keys and wrapped as ExternalResource entries.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Color = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia.Data.IO.BuyBuild;

public class FloorResource : BuyBuildSwatchResource, IMaterialListResource
{
	public static uint Type = 3036111561u;

	private AuralMaterials auralMaterials;

	private List<IPackedResource> materials;

	private uint unknown;

	public AuralMaterials AuralMaterials
	{
		get
		{
			return auralMaterials;
		}
		set
		{
			if (!object.Equals(auralMaterials, value))
			{
				auralMaterials = value;
				IsChanged = true;
				OnPropertyChanged("AuralMaterials");
			}
		}
	}

	/// <summary>
	/// Browsable(false) hides this list from property grids. The setter compares by reference, so
	/// replacing the list notifies but editing its contents does not.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public List<IPackedResource> Materials
	{
		get
		{
			return materials;
		}
		set
		{
			if (materials != value)
			{
				materials = value;
				IsChanged = true;
				OnPropertyChanged("Materials");
			}
		}
	}

	public uint Unknown
	{
		get
		{
			return unknown;
		}
		set
		{
			if (unknown != value)
			{
				unknown = value;
				IsChanged = true;
				OnPropertyChanged("Unknown");
			}
		}
	}

	public FloorResource(IResourceKey key)
		: base(key)
	{
		Materials = new List<IPackedResource>();
		AuralMaterials = new AuralMaterials();
		// A new floor starts at version 6, the same number Read passes to CheckVersion.
		base.Version = 6u;
	}

	public FloorResource()
		: this(new ResourceKey(Type))
	{
	}

	public override void Read(Stream stream)
	{
		BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
		Version = binaryStreamWrapper.ReadUInt32();
		this.CheckVersion(6u, 0u);
		Common.Read(stream);
		AuralMaterials.Read(stream);
		// The material count is a four-byte integer, unlike the one-byte swatch count. Each key is
		// Instance (8 bytes), Type (4) and Group (4), so three materials take 4 + 3 × 16 = 52
		// bytes.
		int count = binaryStreamWrapper.ReadInt32();
		// A fresh list replaces the old one and raises a Materials change. The swatch colours
		// below are cleared in place instead.
		Materials = new List<IPackedResource>();
		for (int i = 0; i < count; i++)
		{
			ResourceKey resourceKey = new ResourceKey();
			resourceKey.Instance = binaryStreamWrapper.ReadUInt64();
			resourceKey.Type = binaryStreamWrapper.ReadUInt32();
			resourceKey.Group = binaryStreamWrapper.ReadUInt32();
			Materials.Add(new ExternalResource(resourceKey));
		}
		SwatchColors.Clear();
		count = binaryStreamWrapper.ReadByte();
		for (int j = 0; j < count; j++)
		{
			SwatchColors.Add(binaryStreamWrapper.ReadColor());
		}
		// Unknown and PrototypeId close the record, and Write ends with the same pair in the same
		// order.
		Unknown = binaryStreamWrapper.ReadUInt32();
		PrototypeId = binaryStreamWrapper.ReadUInt64();
	}

	public override void Write(Stream stream)
	{
		BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
		binaryStreamWrapper.Write(Version);
		Common.Write(stream);
		AuralMaterials.Write(stream);
		// Only each material's key is stored, in the Instance, Type, Group order Read expects.
		binaryStreamWrapper.Write(Materials.Count);
		foreach (IPackedResource material in Materials)
		{
			binaryStreamWrapper.Write(material.Key.Instance);
			binaryStreamWrapper.Write(material.Key.Type);
			binaryStreamWrapper.Write(material.Key.Group);
		}
		binaryStreamWrapper.Write((byte)SwatchColors.Count);
		foreach (Color swatchColor in SwatchColors)
		{
			binaryStreamWrapper.Write(swatchColor);
		}
		binaryStreamWrapper.Write(Unknown);
		binaryStreamWrapper.Write(PrototypeId);
	}
}
