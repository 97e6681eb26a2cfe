/*
 * Reads and writes a terrain data resource as a little tree of Serializable parts.
 * TerrainDataResource owns lists of ColorMap, ColorMapProperties and Chunk; each Chunk owns
 * LotInfo entries, and each LotInfo owns PassInfo entries. Each part reads and writes its own
 * fields through a BinaryStreamWrapper on the shared stream, in the same order both ways, so Read
 * and Write must be changed together. Every property setter ignores an equal value; any other
 * value marks the object changed and raises a change notification. UnknownWorld2Resource is a
 * separate versioned resource holding a flat list of four-integer records.
 */
using System.Collections.Generic;
using System.IO;
using System.Numerics;

using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;


namespace SolneNia.Data.IO
{
	/// <summary>
	/// One pass entry: two pass bytes followed by two counted lists whose count width is given by
	/// the IntSize argument, BYTE for the layer IDs and DWORD for the other.
	/// </summary>
	public class PassInfo : Serializable
	{
		private byte _opaquePass;
		private byte _lightingPass;
		private List<byte> _layerIDs;
		private List<uint> _unused;

		public byte OpaquePass
		{
			get { return _opaquePass; }
			set { if (_opaquePass == value) return; _opaquePass = value; IsChanged = true; OnPropertyChanged("OpaquePass"); }
		}

		public byte LightingPass
		{
			get { return _lightingPass; }
			set { if (_lightingPass == value) return; _lightingPass = value; IsChanged = true; OnPropertyChanged("LightingPass"); }
		}

		public List<byte> LayerIDs
		{
			get { return _layerIDs; }
			set { if (Equals(_layerIDs, value)) return; _layerIDs = value; IsChanged = true; OnPropertyChanged("LayerIDs"); }
		}

		public List<uint> Unused
		{
			get { return _unused; }
			set { if (Equals(_unused, value)) return; _unused = value; IsChanged = true; OnPropertyChanged("Unused"); }
		}

		/// <summary>
		/// ReadList fills the list instances the constructor created, so LayerIDs and Unused must
		/// not be null when Read runs.
		/// </summary>
		public override void Read(Stream stream)
		{
			var io = new BinaryStreamWrapper(stream);

			OpaquePass = io.ReadByte();
			LightingPass = io.ReadByte();

			io.ReadList(LayerIDs, IntSize.BYTE);
			io.ReadList(Unused, IntSize.DWORD);
		}

		public override void Write(Stream stream)
		{
			var io = new BinaryStreamWrapper(stream);

			io.Write(OpaquePass);
			io.Write(LightingPass);

			io.WriteList(LayerIDs, IntSize.BYTE);
			io.WriteList(Unused, IntSize.DWORD);
		}

		/// <summary>
		/// Going through the setters here also sets IsChanged on a brand-new object.
		/// </summary>
		public PassInfo()
		{
			LayerIDs = new List<byte>();
			Unused = new List<uint>();
		}
	}

	/// <summary>
	/// One terrain chunk record whose body is preceded by a 4-byte length that Write computes after
	/// the body is written.
	/// </summary>
	public class Chunk : Serializable
	{
		private uint _x;
		private uint _z;
		private uint _width;
		private uint _depth;
		private Vector2 _center;
		private List<byte> _blendData;
		private List<LotInfo> _lotInfoData;

		public uint X
		{
			get { return _x; }
			set { if (_x == value) return; _x = value; IsChanged = true; OnPropertyChanged("X"); }
		}

		public uint Z
		{
			get { return _z; }
			set { if (_z == value) return; _z = value; IsChanged = true; OnPropertyChanged("Z"); }
		}

		public uint Width
		{
			get { return _width; }
			set { if (_width == value) return; _width = value; IsChanged = true; OnPropertyChanged("Width"); }
		}

		public uint Depth
		{
			get { return _depth; }
			set { if (_depth == value) return; _depth = value; IsChanged = true; OnPropertyChanged("Depth"); }
		}

		public Vector2 Center
		{
			get { return _center; }
			set { if (_center == value) return; _center = value; IsChanged = true; OnPropertyChanged("Center"); }
		}

		public List<byte> BlendData
		{
			get { return _blendData; }
			set { if (Equals(_blendData, value)) return; _blendData = value; IsChanged = true; OnPropertyChanged("BlendData"); }
		}

		public List<LotInfo> LotInfoData
		{
			get { return _lotInfoData; }
			set { if (Equals(_lotInfoData, value)) return; _lotInfoData = value; IsChanged = true; OnPropertyChanged("LotInfoData"); }
		}

		public Chunk()
		{
			BlendData = new List<byte>();
			LotInfoData = new List<LotInfo>();
		}

		/// <summary>
		/// The leading length is read only to advance the stream; the fields after it are read in
		/// the same order Write emits them.
		/// </summary>
		public override void Read(Stream stream)
		{
			var io = new BinaryStreamWrapper(stream);
			io.ReadUInt32(); // unkC
			var unkOffset = stream.Position;
			X = io.ReadUInt32();
			Z = io.ReadUInt32();
			Width = io.ReadUInt32();
			Depth = io.ReadUInt32();
			Center = io.DeserializeVector2();
			io.ReadList(BlendData, IntSize.DWORD); // unk4
			io.ReadList(LotInfoData, IntSize.DWORD);
			var unk18 = stream.Position;
		}

		/// <summary>
		/// Write needs a seekable stream, because it returns to the length slot once the body size
		/// is known.
		/// </summary>
		public override void Write(Stream stream)
		{
			var io = new BinaryStreamWrapper(stream);
			// Placeholder for the body length; it is overwritten below once the body has been
			// written.
			io.Write(0); // unkC
			var unkC = stream.Position;
			io.Write(X);
			io.Write(Z);
			io.Write(Width);
			io.Write(Depth);
			io.SerializeVector2(Center);
			io.WriteList(BlendData, IntSize.DWORD);
			io.WriteList(LotInfoData, IntSize.DWORD);
			var unk18 = stream.Position;

			// The length covers everything after the placeholder, so the placeholder itself is not
			// counted; a body running from position 104 to 160 gives 56.
			var unk10 = (uint)(unk18 - unkC);
			// The placeholder is the 4 bytes just before the recorded start, so with the start at
			// 104 it sits at 100.
			stream.Position = unkC - 4;
			io.Write(unk10);
			// Puts the stream back at the end of the chunk so the next record is written after it
			// and not over the body.
			stream.Position = unk18;
		}
	}

	/// <summary>
	/// Ties a 64-bit lot ID to its list of PassInfo records, with a DWORD-sized count.
	/// </summary>
	public class LotInfo : Serializable
	{
		private ulong _lotID;
		private List<PassInfo> _passInfoData;

		public ulong LotID
		{
			get { return _lotID; }
			set { if (_lotID == value) return; _lotID = value; IsChanged = true; OnPropertyChanged("LotID"); }
		}

		public List<PassInfo> PassInfoData
		{
			get { return _passInfoData; }
			set { if (Equals(_passInfoData, value)) return; _passInfoData = value; IsChanged = true; OnPropertyChanged("PassInfoData"); }
		}

		/// <summary>
		/// PassInfoData must already exist, as the constructor ensures, because ReadList fills that
		/// list.
		/// </summary>
		public override void Read(Stream stream)
		{
			var io = new BinaryStreamWrapper(stream);
			LotID = io.ReadUInt64();
			io.ReadList(PassInfoData, IntSize.DWORD);
		}

		public override void Write(Stream stream)
		{
			var io = new BinaryStreamWrapper(stream);
			io.Write(LotID);
			io.WriteList(PassInfoData, IntSize.DWORD);
		}

		public LotInfo()
		{
			PassInfoData = new List<PassInfo>();
		}
	}

	/// <summary>
	/// A resource key followed by a path string in the terrain-data string format.
	/// </summary>
	public class ColorMap : Serializable
	{
		private ResourceKey _key;
		private string _path;

		public ResourceKey Key
		{
			get { return _key; }
			set { if (Equals(_key, value)) return; _key = value; IsChanged = true; OnPropertyChanged("Key"); }
		}

		public string Path
		{
			get { return _path; }
			set { if (string.Equals(_path, value)) return; _path = value; IsChanged = true; OnPropertyChanged("Path"); }
		}

		public override void Read(Stream stream)
		{
			var io = new BinaryStreamWrapper(stream);
			// ReadTGI fills the existing Key object, so Key must be non-null before Read.
			io.ReadTGI(Key);
			Path = TerrainDataSerializationExt.ReadTDString(io);
		}

		public override void Write(Stream stream)
		{
			var io = new BinaryStreamWrapper(stream);
			io.WriteTGI(Key);
			TerrainDataSerializationExt.WriteTDString(io, Path);
		}

		public ColorMap()
		{
			Key = new ResourceKey();
		}
	}

	/// <summary>
	/// Plain data holder, not Serializable: its byte layout depends on the owning resource's
	/// Version, so TerrainDataResource reads and writes it with its own helpers.
	/// </summary>
	public class ColorMapProperties
	{
		public uint TerrainType { get; set; }
		public string LayerName { get; set; }
		public string SoundType { get; set; }
		public ResourceKey Key { get; set; }
		public string Path { get; set; }
		public float SpecularScale { get; set; }

		public ResourceKey Key2 { get; set; }
		public ResourceKey Key3 { get; set; }
		public ResourceKey Key4 { get; set; }
		public ResourceKey Key5 { get; set; }

		public ColorMapProperties()
		{
			Key = new ResourceKey();
			Key2 = new ResourceKey();
			Key3 = new ResourceKey();
			Key4 = new ResourceKey();
			Key5 = new ResourceKey();
		}
	}

	/// <summary>
	/// Top-level terrain resource; Version decides which optional fields appear in the stream.
	/// </summary>
	public class TerrainDataResource : PackedResource, IVersionResource
	{
		public static uint Type = 0x9063660Du;

		private ushort _version;
		private uint _groupID;
		private uint _mapWidth;
		private uint _mapHeight;
		private uint _gridScale;
		private uint _heightScale;
		private List<ColorMap> _colorMapData;
		private List<ColorMapProperties> _colormapPropertiesData;
		private uint _highLODMaxVertices;
		private uint _lowLODMaxVertices;
		private uint _highLODMaxChunkVertices;
		private uint _lowLODMaxChunkVertices;
		private uint _heightToleranceFraction;
		private List<Chunk> _chunkData;
		private ResourceKey _specularCubeTexture;
		private string _specularCubeTexturePath;
		private uint _u1;

		/// <summary>
		/// Creates the lists and key that Read fills in place.
		/// </summary>
		public TerrainDataResource(IResourceKey key) : base(key)
		{
			ColorMapData = new List<ColorMap>();
			ColormapPropertiesData = new List<ColorMapProperties>();
			ChunkData = new List<Chunk>();
			SpecularCubeTexture = new ResourceKey();
		}

		/// <summary>
		/// Builds a key from the static Type value for a new resource.
		/// </summary>
		public TerrainDataResource() : this(new ResourceKey(Type))
		{
		}

		public ushort Version
		{
			get { return _version; }
			// The notification is raised under both the plain name and the interface-qualified
			// name, because the interface also exposes a Version property.
			set { if (_version == value) return; _version = value; IsChanged = true; OnPropertyChanged("SolneNia.Data.IO.Core.IVersionResource.Version"); OnPropertyChanged("Version"); }
		}

		public uint GroupID
		{
			get { return _groupID; }
			set { if (_groupID == value) return; _groupID = value; IsChanged = true; OnPropertyChanged("GroupID"); }
		}

		public uint MapWidth
		{
			get { return _mapWidth; }
			set { if (_mapWidth == value) return; _mapWidth = value; IsChanged = true; OnPropertyChanged("MapWidth"); }
		}

		public uint MapHeight
		{
			get { return _mapHeight; }
			set { if (_mapHeight == value) return; _mapHeight = value; IsChanged = true; OnPropertyChanged("MapHeight"); }
		}

		public uint GridScale
		{
			get { return _gridScale; }
			set { if (_gridScale == value) return; _gridScale = value; IsChanged = true; OnPropertyChanged("GridScale"); }
		}

		public uint HeightScale
		{
			get { return _heightScale; }
			set { if (_heightScale == value) return; _heightScale = value; IsChanged = true; OnPropertyChanged("HeightScale"); }
		}

		public List<ColorMap> ColorMapData
		{
			get { return _colorMapData; }
			set { if (Equals(_colorMapData, value)) return; _colorMapData = value; IsChanged = true; OnPropertyChanged("ColorMapData"); }
		}

		public List<ColorMapProperties> ColormapPropertiesData
		{
			get { return _colormapPropertiesData; }
			set { if (Equals(_colormapPropertiesData, value)) return; _colormapPropertiesData = value; IsChanged = true; OnPropertyChanged("ColormapPropertiesData"); }
		}

		public uint HighLODMaxVertices
		{
			get { return _highLODMaxVertices; }
			set { if (_highLODMaxVertices == value) return; _highLODMaxVertices = value; IsChanged = true; OnPropertyChanged("HighLODMaxVertices"); }
		}

		public uint LowLODMaxVertices
		{
			get { return _lowLODMaxVertices; }
			set { if (_lowLODMaxVertices == value) return; _lowLODMaxVertices = value; IsChanged = true; OnPropertyChanged("LowLODMaxVertices"); }
		}

		public uint HighLODMaxChunkVertices
		{
			get { return _highLODMaxChunkVertices; }
			set { if (_highLODMaxChunkVertices == value) return; _highLODMaxChunkVertices = value; IsChanged = true; OnPropertyChanged("HighLODMaxChunkVertices"); }
		}

		public uint LowLODMaxChunkVertices
		{
			get { return _lowLODMaxChunkVertices; }
			set { if (_lowLODMaxChunkVertices == value) return; _lowLODMaxChunkVertices = value; IsChanged = true; OnPropertyChanged("LowLODMaxChunkVertices"); }
		}

		public uint HeightToleranceFraction
		{
			get { return _heightToleranceFraction; }
			set { if (_heightToleranceFraction == value) return; _heightToleranceFraction = value; IsChanged = true; OnPropertyChanged("HeightToleranceFraction"); }
		}

		public List<Chunk> ChunkData
		{
			get { return _chunkData; }
			set { if (Equals(_chunkData, value)) return; _chunkData = value; IsChanged = true; OnPropertyChanged("ChunkData"); }
		}

		public ResourceKey SpecularCubeTexture
		{
			get { return _specularCubeTexture; }
			set { if (Equals(_specularCubeTexture, value)) return; _specularCubeTexture = value; IsChanged = true; OnPropertyChanged("SpecularCubeTexture"); }
		}

		public string SpecularCubeTexturePath
		{
			get { return _specularCubeTexturePath; }
			set { if (string.Equals(_specularCubeTexturePath, value)) return; _specularCubeTexturePath = value; IsChanged = true; OnPropertyChanged("SpecularCubeTexturePath"); }
		}

		/// <summary>
		/// Widens the stored ushort to the uint the interface exposes.
		/// </summary>
		uint IVersionResource.Version => Version;

		public uint U1
		{
			get { return _u1; }
			set { if (_u1 == value) return; _u1 = value; IsChanged = true; OnPropertyChanged("U1"); }
		}

		/// <summary>
		/// Fields are read in a fixed order; version thresholds gate the optional ones: above 18
		/// adds the height tolerance, 20 and up adds U1, and above 20 adds four extra keys per
		/// colour map property entry.
		/// </summary>
		public override void Read(Stream stream)
		{
			var io = new BinaryStreamWrapper(stream);
			Version = io.ReadUInt16(); // 2
			if (Version == 18)
			{
				// For version 18 nothing past the version is parsed; moving the position to the
				// end marks the whole stream as consumed.
				stream.Position = stream.Length;
				return;
			}
			GroupID = io.ReadUInt32(); // 4
			MapWidth = io.ReadUInt32(); // 4
			MapHeight = io.ReadUInt32(); // 4
			GridScale = io.ReadUInt32(); // 4
			HeightScale = io.ReadUInt32(); // 4
			io.ReadList(ColorMapData, IntSize.DWORD);

			// The count is a signed 32-bit value; zero or a negative value reads no entries.
			var colormapPropCount = io.ReadInt32();
			// Clearing first means a repeated Read replaces the entries rather than appending to
			// them.
			ColormapPropertiesData.Clear();
			for (var i = 0; i < colormapPropCount; i++)
			{
				var item = new ColorMapProperties();
				ReadColorMapProperties(item, stream);
				ColormapPropertiesData.Add(item);
			}

			HighLODMaxVertices = io.ReadUInt32();
			LowLODMaxVertices = io.ReadUInt32();
			HighLODMaxChunkVertices = io.ReadUInt32();
			LowLODMaxChunkVertices = io.ReadUInt32();
			// Only versions newer than 18 store this field; otherwise it keeps its current value.
			if (Version > 18) HeightToleranceFraction = io.ReadUInt32();

			io.ReadList(ChunkData, IntSize.DWORD);
			io.ReadTGI(SpecularCubeTexture);
			SpecularCubeTexturePath = TerrainDataSerializationExt.ReadTDString(io);
			// U1 is present from version 20 on, so a version 19 stream ends after the specular
			// path.
			if (Version >= 20) U1 = io.ReadUInt32();
		}

		/// <summary>
		/// Mirrors Read field for field, with the same version gates, so a resource read and
		/// written back keeps its layout.
		/// </summary>
		public override void Write(Stream stream)
		{
			var io = new BinaryStreamWrapper(stream);
			io.Write(Version); // 2
			// Version 18 writes only the 2-byte version, matching Read, which parses nothing more
			// for that version.
			if (Version == 18) return;
			io.Write(GroupID); // 4
			io.Write(MapWidth); // 4
			io.Write(MapHeight); // 4
			io.Write(GridScale); // 4
			io.Write(HeightScale); // 4
			io.WriteList(ColorMapData, IntSize.DWORD);

			// Count is written as a 4-byte int, matching the ReadInt32 in Read.
			io.Write(ColormapPropertiesData.Count); // 4
			foreach (var item in ColormapPropertiesData)
				WriteColorMapProperties(item, stream);

			io.Write(HighLODMaxVertices);
			io.Write(LowLODMaxVertices);
			io.Write(HighLODMaxChunkVertices);
			io.Write(LowLODMaxChunkVertices);
			if (Version > 18) io.Write(HeightToleranceFraction);

			io.WriteList(ChunkData, IntSize.DWORD);
			io.WriteTGI(SpecularCubeTexture);
			TerrainDataSerializationExt.WriteTDString(io, SpecularCubeTexturePath);

			if (Version >= 20) io.Write(U1);
		}

		/// <summary>
		/// Reads one entry into the given object, whose Key fields must be non-null because ReadTGI
		/// fills them in place; it uses this resource's Version, so Version must be set before it
		/// is called.
		/// </summary>
		public void ReadColorMapProperties(ColorMapProperties cmp, Stream stream)
		{
			var lod = cmp;
			var io = new BinaryStreamWrapper(stream);

			lod.TerrainType = io.ReadUInt32();
			lod.LayerName = TerrainDataSerializationExt.ReadTDString(io);
			lod.SoundType = TerrainDataSerializationExt.ReadTDString(io);
			io.ReadTGI(lod.Key);
			lod.Path = TerrainDataSerializationExt.ReadTDString(io);
			lod.SpecularScale = io.ReadFloat();
			// The four extra keys exist only for versions above 20: version 20 has U1 but no extra
			// keys, while version 21 has both.
			if (Version > 20)
			{
				io.ReadTGI(lod.Key2);
				io.ReadTGI(lod.Key3);
				io.ReadTGI(lod.Key4);
				io.ReadTGI(lod.Key5);
			}
		}

		/// <summary>
		/// Writes the same fields as ReadColorMapProperties under the same Version test, so both
		/// sides agree on the entry size.
		/// </summary>
		public void WriteColorMapProperties(ColorMapProperties cmp, Stream stream)
		{
			var lod = cmp;
			var io = new BinaryStreamWrapper(stream);

			io.Write(lod.TerrainType);
			TerrainDataSerializationExt.WriteTDString(io, lod.LayerName);
			TerrainDataSerializationExt.WriteTDString(io, lod.SoundType);
			io.WriteTGI(lod.Key);
			TerrainDataSerializationExt.WriteTDString(io, lod.Path);
			io.Write(lod.SpecularScale);
			if (Version > 20)
			{
				io.WriteTGI(lod.Key2);
				io.WriteTGI(lod.Key3);
				io.WriteTGI(lod.Key4);
				io.WriteTGI(lod.Key5);
			}
		}
	}

	// ID: 0x17C0C281
	public class UnknownWorld2Resource : PackedResource, IVersionResource
	{
		public static uint Type = 0x17C0C281;

		/// <summary>
		/// Fixed 16-byte record of four unsigned integers, read and written in order U1 to U4.
		/// </summary>
		public class Item
		{
			public uint U1 { get; set; }
			public uint U2 { get; set; }
			public uint U3 { get; set; }
			public uint U4 { get; set; }
		}

		private uint _version;
		private List<Item> _items;

		public uint Version
		{
			get { return _version; }
			set { if (_version == value) return; _version = value; IsChanged = true; OnPropertyChanged("Version"); }
		}

		public UnknownWorld2Resource(IResourceKey key) : base(key)
		{
			Items = new List<Item>();
		}

		public UnknownWorld2Resource() : this(new ResourceKey(Type))
		{
		}

		public List<Item> Items
		{
			get { return _items; }
			set { if (Equals(_items, value)) return; _items = value; IsChanged = true; OnPropertyChanged("Items"); }
		}

		/// <summary>
		/// Each record is appended to Items, which is not cleared first, so reading into a filled
		/// object adds to its entries.
		/// </summary>
		public override void Read(Stream stream)
		{
			var io = new BinaryStreamWrapper(stream);

			Version = io.ReadUInt32();
			// The version is checked right after it is read and before any records are parsed.
			this.CheckVersion(3, 0);

			// A count of zero or less leaves the loop without reading records.
			var count = io.ReadInt32();
			for (var i = 0; i < count; i++)
			{
				var item = new Item
				{
					U1 = io.ReadUInt32(),
					U2 = io.ReadUInt32(),
					U3 = io.ReadUInt32(),
					U4 = io.ReadUInt32(),
				};

				// Items must be non-null; the constructor creates it.
				Items.Add(item);
			}
		}

		/// <summary>
		/// Writes the version, then the count as a 4-byte int, then each record's four values,
		/// matching Read.
		/// </summary>
		public override void Write(Stream stream)
		{
			var io = new BinaryStreamWrapper(stream);

			io.Write(Version);
			io.Write(Items.Count);

			foreach (var item in Items)
			{
				io.Write(item.U1);
				io.Write(item.U2);
				io.Write(item.U3);
				io.Write(item.U4);
			}
		}
	}
}
