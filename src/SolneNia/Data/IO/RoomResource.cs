/*
 * Reads and writes a room resource stored as a version number followed by a length-prefixed
 * protobuf-net blob holding TrayRoomBlueprintMetadata. Both properties raise change notification
 * and set IsChanged only when the new value differs from the current one.
 */
using ProtoBuf;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using SolneNia.Data.IO.Core;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using System;
using System.IO;
using EA.Draneto.Network;

namespace SolneNia.Data.IO;

public class RoomResource : PackedResource
{
	public static uint Type = 0x370EFD6E;

	public RoomResource() : this(new ResourceKey(Type)) { }

	public RoomResource(IResourceKey key) : base(key) { }

	private TrayRoomBlueprintMetadata trayRoomBlueprintMetadata = default;
	private uint version = 0;

	/// <summary>
	/// The layout is a uint32 version, an int32 byte count, then that many bytes of protobuf data.
	/// Because Read assigns through the property setters, it sets IsChanged whenever the read
	/// values differ from the current ones, for example any version other than the initial 0.
	/// </summary>
	public override void Read(Stream stream)
	{
		var reader = new BinaryStreamWrapper(stream);
		Version = reader.ReadUInt32();
		var trayRoomBlueprintMetadataBuffer = reader.ReadBytes(reader.ReadInt32());
		using var tempStream = new MemoryStream(trayRoomBlueprintMetadataBuffer);
		TrayRoomBlueprintMetadata = Serializer.Deserialize<TrayRoomBlueprintMetadata>(tempStream);
	}

	public override void Write(Stream stream)
	{
		var writer = new BinaryStreamWrapper(stream);
		writer.Write(Version);
		{
			using var tempStream = new MemoryStream();
			Serializer.Serialize(tempStream, TrayRoomBlueprintMetadata);
			// Serializing into a temporary stream first is what supplies the byte count that must
			// precede the blob.
			writer.Write((int)tempStream.Length);
			// Rewind after serializing: from the end position, CopyTo would copy nothing and leave
			// only the length prefix.
			tempStream.Position = 0;
			tempStream.CopyTo(stream);
		}
	}

	/// <summary>
	/// Lets the Xceed property grid expand the metadata object into its own properties.
	/// </summary>
	[ExpandableObject]
	public TrayRoomBlueprintMetadata TrayRoomBlueprintMetadata
	{
		get => trayRoomBlueprintMetadata;
		set
		{
			if (Equals(trayRoomBlueprintMetadata, value)) return;
			trayRoomBlueprintMetadata = value;
			IsChanged = true;
			OnPropertyChanged(nameof(TrayRoomBlueprintMetadata));
		}
	}

	public uint Version
	{
		get => version;
		// The setter is private, so only Read changes the version, and Write writes back whatever
		// was read.
		private set
		{
			if (version == value) return;
			version = value;
			IsChanged = true;
			OnPropertyChanged(nameof(Version));
		}
	}
}
