/*
 * Loads and saves a versioned trim record made of resource keys, a variant number, a prototype id,
 * swatch colors, a uint and aural materials. Read and Write follow the same field order. The keys
 * and the aural materials are filled in place, which is why the constructor creates every one of
 * them before any Read. AllModels reports ModelKey and no other key.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace SolneNia.Data.IO.BuyBuild;

public class WallTrimResource : BuyBuildSwatchVariantResource, IBuildTrim, IBuyBuildModelResource
{
	public static uint Type = 0xFE33068E;

	public WallTrimResource() : this(new ResourceKey(Type))
	{
	}

	public WallTrimResource(IResourceKey key) : base(key)
	{
		TrimKey = new ResourceKey();
		ModelKey = new ResourceKey();
		AuralMaterials = new AuralMaterials();
		ObjectCatalogKey1 = new ResourceKey();
		FenceKey = new ResourceKey();
	}

	private IResourceKey trimKey;

	public IResourceKey TrimKey
	{
		get => trimKey;
		set
		{
			if (Equals(trimKey, value)) return;
			trimKey = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint modelVariant;

	/// <summary>
	/// The base MaterialVariant is held in the modelVariant field, and it is the uint read right
	/// after TrimKey.
	/// </summary>
	public override uint MaterialVariant
	{
		get => modelVariant;
		set
		{
			if (modelVariant == value) return;
			modelVariant = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}


	private IResourceKey modelKey;

	public IResourceKey ModelKey
	{
		get => modelKey;
		set
		{
			if (Equals(modelKey, value)) return;
			modelKey = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint u1;

	public uint U1
	{
		get => u1;
		set
		{
			if (u1 == value) return;
			u1 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private AuralMaterials auralMaterials;

	public AuralMaterials AuralMaterials
	{
		get => auralMaterials;
		set
		{
			if (Equals(auralMaterials, value)) return;
			auralMaterials = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private ResourceKey objectCatalogKey1;

	public ResourceKey ObjectCatalogKey1
	{
		get => objectCatalogKey1;
		set
		{
			if (Equals(objectCatalogKey1, value)) return;
			objectCatalogKey1 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}


	private ResourceKey fenceKey;

	public ResourceKey FenceKey
	{
		get => fenceKey;
		set
		{
			if (Equals(fenceKey, value)) return;
			fenceKey = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public override void Read(Stream stream)
	{
		BinaryStreamWrapper streamWrapper = new(stream);
		Version = streamWrapper.ReadUInt32();
		this.CheckVersion(0x07);
		Common.Read(stream);
		TrimKey.ReadITG(streamWrapper);
		MaterialVariant = streamWrapper.ReadUInt32();
		ModelKey.ReadITG(streamWrapper);
		PrototypeId = streamWrapper.ReadUInt64();

		var totalSwatchColors = streamWrapper.ReadByte();
		// The base color list is cleared in place rather than replaced, so references to it stay
		// valid and colors do not pile up across repeated reads.
		SwatchColors.Clear();
		for (int i = 0; i < totalSwatchColors; i++)
		{
			SwatchColors.Add(streamWrapper.ReadColor());
		}

		U1 = streamWrapper.ReadUInt32();
		// AuralMaterials reads directly from the stream between U1 and ObjectCatalogKey1, so it
		// must consume exactly the bytes it writes.
		AuralMaterials.Read(stream);
		ObjectCatalogKey1.ReadITG(streamWrapper);
		FenceKey.ReadITG(streamWrapper);
	}

	public override void Write(Stream stream)
	{
		BinaryStreamWrapper streamWrapper = new(stream);
		streamWrapper.Write(Version);
		Common.Write(stream);
		TrimKey.WriteITG(streamWrapper);
		streamWrapper.Write(MaterialVariant);
		ModelKey.WriteITG(streamWrapper);
		streamWrapper.Write(PrototypeId);

		// The count is a single byte, so more than 255 colors would write a count that no longer
		// matches the colors after it.
		streamWrapper.Write((byte)SwatchColors.Count);
		foreach (var entry in SwatchColors)
		{
			streamWrapper.Write(entry);
		}

		streamWrapper.Write(U1);
		AuralMaterials.Write(stream);
		ObjectCatalogKey1.WriteITG(streamWrapper);
		FenceKey.WriteITG(streamWrapper);
	}

	/// <summary>
	/// This is an iterator, so ModelKey is fetched when the sequence is enumerated, not when
	/// AllModels is called.
	/// </summary>
	public IEnumerable<IResourceKey> AllModels()
	{
		yield return ModelKey;
	}
}
