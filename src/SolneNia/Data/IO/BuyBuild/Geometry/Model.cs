/*
 * Reads and writes three linked geometry parts: a MODL block that lists level-of-detail entries,
 * MLOD blocks that hold meshes, and the entries that join them by block index through the
 * IReferenceList. Model and ModelLOD write their fields in a fixed order and read them back in
 * that same order. On Model and ModelLOD, each property setter that sees a different value sets
 * IsChanged and raises a property change; the entry's setters raise the change without IsChanged.
 * Model's RenderableMeshes goes to the first entry whose link holds a ModelLOD and returns that
 * ModelLOD's meshes.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild.Geometry;

public class Model : LinkedResource, IMesh, IVersionResource {
	/// <summary>
	/// Type is static but not readonly, so the parameterless constructor uses whatever value it
	/// holds at call time.
	/// </summary>
	public static uint Type = 0x1661233u;

	private uint _version;
	private BoundingBox _bounds;
	private List<BoundingBox> _extraBounds;
	private uint _fadeType;
	private float _customFadeDistance;
	private List<ModelLODEntry> _lodEntries;
	private uint _u1;
	private uint _u2;
	private uint _u3;
	private uint _u4;
	private uint _u5;

	/// <summary>
	/// A new model starts with an empty bounds box, no extra bounds, no LODs and version 0x300, the
	/// value ReadData passes to CheckVersion.
	/// </summary>
	public Model(IResourceKey key) : base(key) {
		Bounds = new BoundingBox();
		ExtraBounds = new List<BoundingBox>();
		Lods = new List<ModelLODEntry>();
		Version = 0x300u;
	}

	public Model() : this(new ResourceKey(Type)) { }

	public uint Version {
		get => _version;
		set {
			if (_version == value) return;
			_version = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	[ExpandableObject]
	public BoundingBox Bounds {
		get => _bounds;
		set {
			if (Equals(_bounds, value)) return;
			_bounds = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public List<BoundingBox> ExtraBounds {
		get => _extraBounds;
		set {
			// List<T> does not override Equals, so only assigning a different list instance counts
			// as a change; adding to or removing from the current list raises nothing.
			if (Equals(_extraBounds, value)) return;
			_extraBounds = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public uint FadeType {
		get => _fadeType;
		set {
			if (_fadeType == value) return;
			_fadeType = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public float CustomFadeDistance {
		get => _customFadeDistance;
		set {
			if (_customFadeDistance == value) return;
			_customFadeDistance = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public List<ModelLODEntry> Lods {
		get => _lodEntries;
		set {
			if (Equals(_lodEntries, value)) return;
			_lodEntries = value;
			IsChanged = true;
			// RenderableMeshes is computed from Lods, so a new list signals it as well.
			OnPropertyChanged(nameof(RenderableMeshes));
			OnPropertyChanged();
		}
	}

	protected override string Tag => "MODL";

	public uint U1 {
		get => _u1;
		set {
			if (_u1 == value) return;
			_u1 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public uint U2 {
		get => _u2;
		set {
			if (_u2 == value) return;
			_u2 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public uint U3 {
		get => _u3;
		set {
			if (_u3 == value) return;
			_u3 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public uint U4 {
		get => _u4;
		set {
			if (_u4 == value) return;
			_u4 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public uint U5 {
		get => _u5;
		set {
			if (_u5 == value) return;
			_u5 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	/// <summary>
	/// Layout: tag, version, LOD count, bounds, U1 to U5, extra bounds, then the entries, which is
	/// the order ReadData reads back.
	/// </summary>
	public override void WriteData(Stream stream, IReferenceList references) {
		var wrapper = new BinaryStreamWrapper(stream);
		WriteTag(stream);
		wrapper.Write(Version);
		wrapper.Write(Lods.Count);
		Bounds.Write(stream);
		wrapper.Write(U1);
		wrapper.Write(U2);
		wrapper.Write(U3);
		wrapper.Write(U4);
		wrapper.Write(U5);
		// ExtraBounds are written with no count ahead of them; ReadData counts them from the bytes
		// the block holds beyond its LOD entries.
		foreach (var bound in ExtraBounds) {
			bound.Write(stream);
		}

		foreach (var lod in Lods) {
			lod.Write(stream, references);
		}
	}

	public override void ReadData(Stream stream, IReferenceList references) {
		var reader = new BinaryStreamWrapper(stream);
		this.ReadTag(stream);
		Version = reader.ReadUInt32();
		// Version is taken from the stream first, then CheckVersion is given the expected 0x300.
		this.CheckVersion(0x300u);
		var lodCount = reader.ReadInt32();
		Bounds.Read(stream);
		U1 = reader.ReadUInt32();
		U2 = reader.ReadUInt32();
		U3 = reader.ReadUInt32();
		U4 = reader.ReadUInt32();
		U5 = reader.ReadUInt32();
		// The extra bounds WriteData puts before the LOD entries: what the block holds beyond the
		// entries (20 bytes each) is boxes of 24 bytes.
		var extraBoundsCount = (stream.Length - stream.Position - 20L * lodCount) / 24;
		// Fresh lists replace the old ones, so the setters mark the model changed even while it is
		// being loaded.
		ExtraBounds = new List<BoundingBox>();
		for (var i = 0; i < extraBoundsCount; i++) {
			var bound = new BoundingBox();
			bound.Read(stream);
			ExtraBounds.Add(bound);
		}

		Lods = new List<ModelLODEntry>();
		for (var i = 0; i < lodCount; i++) {
			var lodEntry = new ModelLODEntry();
			lodEntry.Read(stream, references);
			Lods.Add(lodEntry);
		}
	}

	[JsonIgnore]
	[Browsable(false)]
	public IEnumerable<MeshData> RenderableMeshes {
		get {
			// Takes the first entry in list order whose linked resource is a ModelLOD, without
			// looking at Id or Flags; with none, the result is empty.
			var model = Lods.Where(x => x.Model.Resource is ModelLOD).Select(x => x.Model.Resource).Cast<ModelLOD>()
				.FirstOrDefault();
			return model != null ? model.RenderableMeshes : Enumerable.Empty<MeshData>();
		}
	}
}

public class ModelLOD : LinkedResource, IMesh, IVersionResource {
	public static uint Type = 0x1d10f34u;
	private uint _version;
	private List<ModelMesh> _meshes;

	public ModelLOD(IResourceKey key) : base(key) {
		Meshes = new List<ModelMesh>();
		// A new LOD starts with no meshes and version 0x206, the value ReadData passes to
		// CheckVersion.
		Version = 0x206u;
	}

	public ModelLOD() : this(new ResourceKey(Type)) { }

	public uint Version {
		get => _version;
		set {
			if (_version == value) return;
			_version = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public List<ModelMesh> Meshes {
		get => _meshes;
		set {
			if (Equals(_meshes, value)) return;
			_meshes = value;
			IsChanged = true;
			OnPropertyChanged(nameof(RenderableMeshes));
			OnPropertyChanged();
		}
	}

	protected override string Tag => "MLOD";

	public override void WriteData(Stream stream, IReferenceList references) {
		var wrapper = new BinaryStreamWrapper(stream);
		WriteTag(stream);
		wrapper.Write(Version);
		wrapper.Write(Meshes.Count);
		foreach (var mesh in Meshes) {
			mesh.Write(stream, references);
		}
	}

	public override void ReadData(Stream stream, IReferenceList references) {
		var reader = new BinaryStreamWrapper(stream);
		this.ReadTag(stream);
		Version = reader.ReadUInt32();
		this.CheckVersion(0x206u);
		var meshCount = reader.ReadInt32();
		// Every mesh is constructed with the block's version, and the whole list is built before
		// the first mesh reads from the stream.
		Meshes = new List<ModelMesh>();
		for (var i = 0; i < meshCount; i++) {
			var meshEntry = new ModelMesh(Version);
			Meshes.Add(meshEntry);
		}

		for (var i = 0; i < meshCount; i++) {
			Meshes[i].Read(stream, references);
		}
	}

	[JsonIgnore]
	[Browsable(false)]
	public IEnumerable<MeshData> RenderableMeshes {
		get {
			// Each mesh adds its own renderable meshes; one that throws is logged and skipped, so
			// the others still come back.
			var renderables = new List<MeshData>();
			foreach (var mesh in Meshes) {
				try {
					renderables.AddRange(mesh.RenderableMeshes);
				} catch (Exception err) {
					Logging.BRADATOLog.Instance.Log(err);
				}
			}

			return renderables;
		}
	}

	/// <summary>
	/// Starts from an initialised box and adds each mesh's bounds, leaving out meshes whose
	/// material is a MaterialDefinition whose shader name contains "shadow" in any letter case.
	/// Meshes with no material or another material type are included; with no meshes counted the
	/// box stays as Init left it.
	/// </summary>
	public BoundingBox CalculateBounds() {
		var newBounds = new BoundingBox();
		newBounds.Init();
		foreach (var mesh in Meshes) {
			if (mesh.Material != null) {
				if (mesh.Material.Resource is MaterialDefinition def) {
					if (def.Shader.ToString().ToLower().Contains("shadow")) continue;
				}
			}

			newBounds.Add(mesh.Bounds);
		}

		return newBounds;
	}

	/// <summary>
	/// Matches meshes by Name: meshes of this LOD that src lacks are dropped, and each kept mesh
	/// takes its geometry from the first src mesh of the same name. Fields not assigned below, such
	/// as Material, stay as they were; src meshes with no match here are not added.
	/// </summary>
	public void ReplaceMeshData(IEnumerable<ModelMesh> src) {
		// The Select is deferred, so src is enumerated again for each mesh checked.
		var srcMeshNames = src.Select(x => x.Name);
		//Remove meshes missing from src
		Meshes = Meshes.Where(x => srcMeshNames.Contains(x.Name)).ToList();
		foreach (var dst_mesh in Meshes) {
			var src_mesh = src.FirstOrDefault(x => x.Name == dst_mesh.Name);
			if (src_mesh != null) {
				// A cast throws InvalidCastException if a src link holds a resource of another
				// type; the destination links themselves are kept and only their Resource is
				// replaced.
				var vertexData = (VertexBuffer) src_mesh.VertexBuffer.Resource;
				var indexData = (IndexBuffer) src_mesh.IndexBuffer.Resource;
				var scaleOffsets = (ScaleOffsets) src_mesh.ScaleOffsets.Resource;
				var skin = src_mesh.SkinController;
				dst_mesh.VertexBuffer.Resource = vertexData;
				dst_mesh.IndexBuffer.Resource = indexData;
				dst_mesh.SkinController = skin;
				dst_mesh.Bones = src_mesh.Bones;
				dst_mesh.Bounds = src_mesh.Bounds;
				dst_mesh.StartIndex = src_mesh.StartIndex;
				dst_mesh.MinVertexIndex = src_mesh.MinVertexIndex;
				dst_mesh.PrimitiveCount = src_mesh.PrimitiveCount;
				dst_mesh.VertexCount = src_mesh.VertexCount;
				dst_mesh.ScaleOffsets.Resource = scaleOffsets;
			}
		}
	}
}

public class ModelLODEntry : LinkedResourcePart {
	private ResourceLink _model;
	private ModelLODFlags _flags;
	private ObjectLODID _id;
	private float _minZ;
	private float _maxZ;

	/// <summary>
	/// Model.ReadData counts each entry as 20 bytes: the linked ModelLOD's block index, flags, ID,
	/// MinZ and MaxZ.
	/// </summary>
	public override void Read(Stream stream, IReferenceList resources) {
		var reader = new BinaryStreamWrapper(stream);
		// The stored int is a block index that the reference list turns into a link; Write turns
		// the link back into an index with GetBlockIndex.
		Model = resources.GetBlock<ModelLOD>(reader.ReadInt32());
		Flags = (ModelLODFlags) reader.ReadUInt32();
		Id = (ObjectLODID) reader.ReadUInt32();
		MinZ = reader.ReadFloat();
		MaxZ = reader.ReadFloat();
	}

	public override void Write(Stream stream, IReferenceList resources) {
		var writer = new BinaryStreamWrapper(stream);
		writer.Write(resources.GetBlockIndex(Model));
		writer.Write((uint) Flags);
		writer.Write((uint) Id);
		writer.Write(MinZ);
		writer.Write(MaxZ);
	}

	[ExpandableObject]
	public ResourceLink Model {
		get => _model;
		// Unlike the setters on Model, these raise a change without setting IsChanged.
		set {
			if (Equals(_model, value)) return;
			_model = value;
			OnPropertyChanged();
		}
	}

	public ModelLODFlags Flags {
		get => _flags;
		set {
			if (_flags == value) return;
			_flags = value;
			OnPropertyChanged();
		}
	}

	public ObjectLODID Id {
		get => _id;
		set {
			if (_id == value) return;
			_id = value;
			// IsShadowLOD is derived from Id, so its change is raised too.
			OnPropertyChanged(nameof(IsShadowLOD));
			OnPropertyChanged();
		}
	}

	[JsonIgnore]
	[Browsable(false)]
	public bool IsShadowLOD => Id == ObjectLODID.ShadowHighDetail ||
									Id == ObjectLODID.ShadowLowDetail ||
									Id == ObjectLODID.ShadowVeryLowDetail ||
									Id == ObjectLODID.ShadowMediumDetail;

	public float MinZ {
		get => _minZ;
		set {
			if (_minZ == value) return;
			_minZ = value;
			OnPropertyChanged();
		}
	}

	public float MaxZ {
		get => _maxZ;
		set {
			if (_maxZ == value) return;
			_maxZ = value;
			OnPropertyChanged();
		}
	}

	public override string ToString() {
		return $"{Id} Flags: {Flags}";
	}
}
