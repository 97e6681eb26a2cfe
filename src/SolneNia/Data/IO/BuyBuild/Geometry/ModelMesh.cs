/*
 * Holds one submesh record of a model: links to its material, vertex format, vertex and index
 * buffers, skin controller and scale offsets, plus its draw ranges, bounds, bone hashes, geometry
 * states and mirror plane. Read and Write handle the binary record, which starts with a byte
 * length that Read checks against the end position and Write fills in afterwards. Resource links
 * are turned into block indices, and back, through the IReferenceList passed in. Helper members
 * then work on the linked resources: they decode vertices and indices for rendering, pick UV
 * scales and a shader from the material, fit a mirror plane, and check whether the geometry states
 * cover the whole vertex and primitive range. ModelVertexDeclaration at the end holds one vertex
 * element: usage, format, usage index and byte offset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text.Json.Serialization;
using System.Windows;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;
using SolneNia.Logging;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
	public class ModelMesh : LinkedResourcePart, IMesh
	{
		/// <summary>
		/// Its reciprocal, 1/32767 or about 3.05e-5, is the per-axis value UVScales returns when no
		/// material supplies scales.
		/// </summary>
		private const float kPosScalar = 32767f;

		/// <summary>
		/// One box per bone, read and written only when version is at least 518, flag bit 0x4000 is
		/// set and the mesh has bones.
		/// </summary>
		private List<BoundingBox> extraBounds = new List<BoundingBox>();
		/// <summary>
		/// Set once by the constructor; Read and Write compare it with 518 to decide whether the
		/// per-bone extra bounds are part of the record.
		/// </summary>
		private uint version;

		/// <summary>
		/// Name hash of the submesh
		/// </summary>
		private uint name;

		/// <summary>
		/// Reference to the material used during rendering
		/// </summary>
		private ResourceLink material = new ResourceLink();

		/// <summary>
		/// Reference to format and declaration of the vertices inside the vertex buffer.
		/// </summary>
		private ResourceLink vertex_format = new ResourceLink();

		/// <summary>
		/// Reference to vertices used during rendering
		/// </summary>
		private ResourceLink vertex_buffer = new ResourceLink();

		/// <summary>
		/// Reference to indices used during rendering
		/// </summary>
		private ResourceLink index_buffer = new ResourceLink();

		/// <summary>
		/// The vertex buffer's primitive type
		/// </summary>
		private ModelPrimitiveType primitive_type;

		/// <summary>
		/// The vertices' additional attribute flags
		/// </summary>
		private MeshFlagStructure flags = new MeshFlagStructure(0);

		private uint stream_offset;

		private int start_vertex;

		private int start_index;

		private int min_vertex_index;

		private int vertex_count;

		private int primitive_count;
		
		/// <summary>
		/// Mesh bounding box.
		/// </summary>
		private BoundingBox bounds = new BoundingBox();

		private ResourceLink skin_controller = new ResourceLink();

		private List<ModelBoneReference> bones = new List<ModelBoneReference>();

		private ResourceLink scale_offsets;

		private List<GeometryState> geometry_states = new List<GeometryState>();

		private uint parent_name_hash;

		private Vector3 mirror_plane_normal;

		private float mirror_plane_offset;
		
		private uint sort_order_hint;

		public ModelMesh(uint version)
		{
			this.version = version;
		}

		public List<BoundingBox> ExtraBounds
		{
			get => extraBounds;
			set
			{
				if (Equals(extraBounds, value)) return;
				extraBounds = value;
				OnPropertyChanged();
			}
		}
		
		/// <summary>
		/// Name hash of the submesh
		/// </summary>
		public uint Name
		{
			get => name;
			set
			{
				if (name == value) return;
				name = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Reference to the material used during rendering
		/// </summary>
		[ExpandableObject]
		public ResourceLink Material
		{
			get => material;
			set
			{
				if (Equals(material, value)) return;
				material = value;
				// UVScales is derived from the material, so bound views are told to refresh it
				// too.
				OnPropertyChanged(nameof(UVScales));
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Reference to format and declaration of the vertices inside the vertex buffer.
		/// </summary>
		[ExpandableObject]
		public ResourceLink VertexFormat
		{
			get => vertex_format;
			set
			{
				if (Equals(vertex_format, value)) return;
				vertex_format = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Reference to vertices used during rendering
		/// </summary>
		[ExpandableObject]
		public ResourceLink VertexBuffer
		{
			get => vertex_buffer;
			set
			{
				if (Equals(vertex_buffer, value)) return;
				vertex_buffer = value;
				// RenderableMeshes decodes from both buffers, so changing either one raises its
				// change notification as well.
				OnPropertyChanged(nameof(RenderableMeshes));
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Reference to indices used during rendering
		/// </summary>
		[ExpandableObject]
		public ResourceLink IndexBuffer
		{
			get => index_buffer;
			set
			{
				if (Equals(index_buffer, value)) return;
				index_buffer = value;
				OnPropertyChanged(nameof(RenderableMeshes));
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// The vertex buffer's primitive type
		/// </summary>
		public ModelPrimitiveType PrimitiveType
		{
			get => primitive_type;
			set
			{
				if (primitive_type == value) return;
				primitive_type = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// The vertices' additional attribute flags
		/// </summary>
		public MeshFlagStructure Flags
		{
			get => flags;
			set
			{
				if (Equals(flags, value)) return;
				flags = value;
				OnPropertyChanged();
			}
		}

		public uint StreamOffset
		{
			get => stream_offset;
			set
			{
				if (stream_offset == value) return;
				stream_offset = value;
				OnPropertyChanged();
			}
		}

		public int StartVertex
		{
			get => start_vertex;
			set
			{
				if (start_vertex == value) return;
				start_vertex = value;
				OnPropertyChanged();
			}
		}

		public int StartIndex
		{
			get => start_index;
			set
			{
				if (start_index == value) return;
				start_index = value;
				OnPropertyChanged();
			}
		}

		public int MinVertexIndex
		{
			get => min_vertex_index;
			set
			{
				if (min_vertex_index == value) return;
				min_vertex_index = value;
				OnPropertyChanged();
			}
		}

		public int VertexCount
		{
			get => vertex_count;
			set
			{
				if (vertex_count == value) return;
				vertex_count = value;
				OnPropertyChanged();
			}
		}

		public int PrimitiveCount
		{
			get => primitive_count;
			set
			{
				if (primitive_count == value) return;
				primitive_count = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Mesh bounding box.
		/// </summary>
		[ExpandableObject]
		public BoundingBox Bounds
		{
			get => bounds;
			set
			{
				if (Equals(bounds, value)) return;
				bounds = value;
				OnPropertyChanged();
			}
		}

		[ExpandableObject]
		public ResourceLink SkinController
		{
			get => skin_controller;
			set
			{
				if (Equals(skin_controller, value)) return;
				skin_controller = value;
				OnPropertyChanged();
			}
		}

		public List<ModelBoneReference> Bones
		{
			get => bones;
			set
			{
				if (Equals(bones, value)) return;
				bones = value;
				OnPropertyChanged();
			}
		}

		[ExpandableObject]
		public ResourceLink ScaleOffsets
		{
			get => scale_offsets;
			set
			{
				if (Equals(scale_offsets, value)) return;
				scale_offsets = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// State when rendered
		/// </summary>
		public List<GeometryState> GeometryStates
		{
			get => geometry_states;
			set
			{
				if (Equals(geometry_states, value)) return;
				geometry_states = value;
				OnPropertyChanged();
			}
		}

		public uint ParentNameHash
		{
			get => parent_name_hash;
			set
			{
				if (parent_name_hash == value) return;
				parent_name_hash = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// vector to check front/back mirrors
		/// </summary>
		public Vector3 MirrorPlaneNormal
		{
			get => mirror_plane_normal;
			set
			{
				if (mirror_plane_normal == value) return;
				mirror_plane_normal = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// offset along the mirror normal.
		/// </summary>
		public float MirrorPlaneOffset
		{
			get => mirror_plane_offset;
			set
			{
				if (mirror_plane_offset == value) return;
				mirror_plane_offset = value;
				OnPropertyChanged();
			}
		}

		public uint SortOrderHint
		{
			get => sort_order_hint;
			set
			{
				if (sort_order_hint == value) return;
				sort_order_hint = value;
				OnPropertyChanged();
			}
		}

		public override void Read(Stream stream, IReferenceList resources)
		{
			var reader = new BinaryStreamWrapper(stream);
			// The length counts only the bytes after this field, so the expected end is the
			// position after the read plus that length.
			var element_size = reader.ReadUInt32();
			var start_pos = stream.Position + element_size;
			Name = reader.ReadUInt32();

			// Each link is stored as an int block index, and GetBlock resolves it into a
			// ResourceLink to the given resource types.
			Material = resources.GetBlock<MaterialDefinition, MaterialSet>(reader.ReadInt32());
			VertexFormat = resources.GetBlock<ModelVertexFormat>(reader.ReadInt32());
			VertexBuffer = resources.GetBlock<VertexBuffer, VertexBufferShadow>(reader.ReadInt32());
			IndexBuffer = resources.GetBlock<IndexBuffer, IndexBufferShadow>(reader.ReadInt32());

			var primflags = reader.ReadUInt32();
			// The low 8 bits hold the primitive type and the upper 24 bits hold the flags; for
			// example 0x00400203 gives PrimitiveType 3 and Flags.Value 0x4002.
			PrimitiveType = (ModelPrimitiveType) (primflags & 0xFF);
			// Sets Value on the existing Flags object rather than going through the setter, so no
			// change notification is raised here.
			Flags.Value = primflags >> 8;

			StreamOffset = reader.ReadUInt32();
			StartVertex = reader.ReadInt32();
			StartIndex = reader.ReadInt32();
			MinVertexIndex = reader.ReadInt32();
			VertexCount = reader.ReadInt32();
			PrimitiveCount = reader.ReadInt32();

			Bounds = new BoundingBox();
			Bounds.Read(stream);

			SkinController = resources.GetBlock<SkinController>(reader.ReadInt32());

			// Bone hashes are written as an int count followed by that many uint hashes.
			Bones.Clear();
			for (int i = 0, count = reader.ReadInt32(); i < count; i++)
				Bones.Add(new ModelBoneReference(reader.ReadUInt32()));

			ScaleOffsets = resources.GetBlock<ScaleOffsets>(reader.ReadInt32());

			GeometryStates = new List<GeometryState>();
			for (int i = 0, count = reader.ReadInt32(); i < count; i++)
			{
				var geometry_state = new GeometryState();
				geometry_state.Read(stream);
				GeometryStates.Add(geometry_state);
			}

			ParentNameHash = reader.ReadUInt32();
			MirrorPlaneNormal = reader.DeserializeVector3();
			MirrorPlaneOffset = reader.ReadFloat();
			SortOrderHint = reader.ReadUInt32();

			// Only with this version, flag bit 0x4000 and at least one bone does the record carry
			// one extra bounding box per bone, in bone order.
			if (version >= 518 && (Flags.Value & 0x4000) > 0 && bones.Count > 0)
			{
				for (int i = 0; i < bones.Count; i++)
				{
					var bounds = new BoundingBox();
					bounds.Read(stream);
					ExtraBounds.Add(bounds);
				}
			}

			// Any difference between the declared length and the bytes consumed means the layout
			// read here does not match the data.
			if (stream.Position != start_pos)
				throw new InvalidDataException("Model resource does not have the correct length.");
		}

		public override void Write(Stream stream, IReferenceList resources)
		{
			var writer = new BinaryStreamWrapper(stream);

			// Writes a zero placeholder and remembers where it is; the real length is patched in
			// after the body has been written.
			var element_size_pos = stream.Position;
			writer.Write(0);
			var header_start_pos = stream.Position;

			writer.Write(Name);
			writer.Write(resources.GetBlockIndex(Material));
			writer.Write(resources.GetBlockIndex(VertexFormat));
			writer.Write(resources.GetBlockIndex(VertexBuffer));
			writer.Write(resources.GetBlockIndex(IndexBuffer));

			// Rebuilds the packed word Read splits apart: flags shifted up 8 bits, primitive type
			// in the low byte.
			var primflags = Flags.Value << 8;
			primflags |= (byte) PrimitiveType;
			writer.Write(primflags);

			writer.Write(StreamOffset);
			writer.Write(StartVertex);
			writer.Write(StartIndex);
			writer.Write(MinVertexIndex);
			writer.Write(VertexCount);
			writer.Write(PrimitiveCount);

			Bounds.Write(stream);

			writer.Write(resources.GetBlockIndex(SkinController));
			
			writer.Write(Bones.Count);
			foreach (var bone_ref in Bones)
				writer.Write(bone_ref.BoneNameHash);

			writer.Write(resources.GetBlockIndex(ScaleOffsets));
			
			writer.Write(GeometryStates.Count);
			foreach (var geometry_state in GeometryStates)
				geometry_state.Write(stream);

			writer.Write(ParentNameHash);
			writer.SerializeVector3(MirrorPlaneNormal);
			writer.Write(MirrorPlaneOffset);
			writer.Write(SortOrderHint);

			// The same condition Read uses, so the record stays readable; a bone with no matching
			// ExtraBounds entry gets a new default box, keeping one box per bone.
			if (version >= 518 && (Flags.Value & 0x4000) > 0 && bones.Count > 0)
			{
				for (int i = 0; i < bones.Count; i++)
				{
					var extraBound = ExtraBounds.ElementAtOrDefault(i) ?? new BoundingBox();
					extraBound.Write(stream);
				}
			}

			var end_pos = stream.Position;
			stream.Position = element_size_pos;
			// Measured from after the length field, which matches how Read computes its expected
			// end.
			writer.Write((uint) (end_pos - header_start_pos));

			// Moves back to the end of the record so the next writer starts after it.
			stream.Position = end_pos;
		}

		[Browsable(false)]
		public float[] UVScales
		{
			// Checked in order: a plain material definition with UV scales, then the first
			// definition found in a material set that has UV scales, then the 1/32767 default for
			// all three axes.
			get
			{
				if (Material.Resource is MaterialDefinition material && material.Material.UVScales != null)
					return material.Material.UVScales.FloatValue;

				if (Material.Resource is MaterialSet set)
				{
					var mat = set.Entries.Select(x => x.Material.Resource).OfType<MaterialDefinition>().FirstOrDefault();
					if (mat?.Material.UVScales != null)
						return mat.Material.UVScales.FloatValue;
				}

				return new [] { 1 / kPosScalar, 1 / kPosScalar, 1 / kPosScalar };
			}
		}
		
		[Browsable(false)]
		[JsonIgnore]
		public IEnumerable<MeshData> RenderableMeshes
		{
			// Decodes the linked vertex and index buffers into one MeshData, using this mesh's
			// ranges.
			get
			{
				try
				{
					var meshData = new MeshData();
					var vertexBuffer = (VertexBuffer)VertexBuffer.Resource;
					var indexBuffer = (IndexBuffer)IndexBuffer.Resource;

					meshData.Verts = vertexBuffer.ReadVertices(this);
					meshData.Indices = indexBuffer.GetIndices(this);

					return new[] { meshData };
				}
				catch (Exception e)
				{
					BRADATOLog.Instance.Log(e);
					return new MeshData[0];
				}
			}
		}

		public ModelVertexFormat GetVertexFormat()
		{
			// The default format is used only when the link itself is null; a link whose resource
			// is not a ModelVertexFormat gives null.
			if (VertexFormat != null)
				return VertexFormat.Resource as ModelVertexFormat;
			return ModelVertexFormat.DefaultForMesh(this);
		}

		public void ReplaceMeshData(ModelMesh dest_mesh)
		{
			var src_mesh = this;

			var inFormat = (ModelVertexFormat) src_mesh.VertexFormat.Resource;
			var outVB = (VertexBuffer) src_mesh.VertexBuffer.Resource;
			var inVB = (VertexBuffer) src_mesh.VertexBuffer.Resource;
			var inIB = (IndexBuffer) src_mesh.IndexBuffer.Resource;
			var outIB = (IndexBuffer) src_mesh.IndexBuffer.Resource;

			dest_mesh.VertexCount = src_mesh.VertexCount;
			var write_pos = inVB.BufferStream.Position;
			dest_mesh.StreamOffset = (uint) write_pos;
			var read_pos = (long) src_mesh.StreamOffset;

			for (int i = 0; i < src_mesh.VertexCount; i++)
			{
				outVB.BufferStream.Position = read_pos;
				var raw = outVB.ReadRaw(inFormat.Stride);
				read_pos = outVB.BufferStream.Position;
				inVB.BufferStream.Position = write_pos;
				inVB.WriteRaw(raw);
				write_pos = inVB.BufferStream.Position;
			}
		}

		public void UpdateMirrorPlane()
		{
			// Resets to the plane z = 0 first, so every early return below leaves that default in
			// place.
			MirrorPlaneOffset = 0;
			MirrorPlaneNormal = new Vector3(0, 0, 1);

			// A material set stands in for its first entry's definition; an empty or missing set
			// stops here.
			if (!(Material.Resource is MaterialDefinition def))
			{
				var set = Material.Resource as MaterialSet;
				if (set == null || !set.Entries.Any())
					return;
				def = set.Entries.First().Material.Resource as MaterialDefinition;
			}
				
			// Only meshes drawn with the FlatMirror shader get a fitted plane.
			if (def == null || def.Shader != ShaderType.FlatMirror)
				return;

			var vb = (VertexBuffer) VertexBuffer.Resource;
			var ib = (IndexBuffer) IndexBuffer.Resource;
			var verts = vb.ReadVertices(this);
			var indices = ib.GetIndices(this);

			var mean = new Vector3();
			var normal = new Vector3();
			double area = 0;
			// Reads the indices three at a time as triangles. Each cross product is twice the
			// triangle's area and points along its normal, so bigger triangles count more in both
			// the mean and the normal.
			for (int i = 0; i < indices.Length; i += 3)
			{
				var v0 = new Vector3(verts[indices[i]].Position[0], verts[indices[i]].Position[1], verts[indices[i]].Position[2]);
				var v1 = new Vector3(verts[indices[i + 1]].Position[0], verts[indices[i + 1]].Position[1], verts[indices[i + 1]].Position[2]);
				var v2 = new Vector3(verts[indices[i + 2]].Position[0], verts[indices[i + 2]].Position[1], verts[indices[i + 2]].Position[2]);

				var cross = Vector3.Cross(v1 - v0, v2 - v0);
				float triangle_area = cross.Length();
				// Adds the triangle's vertex sum weighted by its doubled area; area gets three
				// times that weight, so mean / area is the area-weighted mean of the triangle
				// centroids.
				mean += (v0 + v1 + v2) * triangle_area;
				area += 3 * triangle_area;
				normal += cross;
			}

			// Skips degenerate input, such as an empty index list or triangles whose normals
			// cancel out, where the result would have no meaningful direction.
			if (area < 0.01f || normal.LengthSquared() < 0.01)
				return;

			var mean1 = mean / new Vector3((float) area);
			var new_normal = Vector3.Normalize(normal);
			// The plane then satisfies dot(normal, p) + offset = 0. For one triangle
			// (0,0,0),(1,0,0),(0,1,0): cross = (0,0,1), weight 1, centroid (1/3,1/3,0), normal
			// (0,0,1), offset 0.
			var new_offset = -Vector3.Dot(mean1, new_normal);
			MirrorPlaneNormal = new_normal;
			MirrorPlaneOffset = (float) new_offset;
		}
		
		/// <summary>
		/// Uses the same material lookup as UpdateMirrorPlane: the definition itself or a set's
		/// first entry; anything else gives ShaderType.None.
		/// </summary>
		public ShaderType ShaderName()
		{
			var mat = this.Material.Resource as MaterialDefinition;
			if (mat == null)
			{
				if (this.Material.Resource is MaterialSet set && set.Entries.Any())
				{
					mat = set.Entries.First().Material.Resource as MaterialDefinition;
				}
			}

			if (mat != null)
				return mat.Shader;
			return ShaderType.None;
		}

		/// <summary>
		/// Every material definition of the mesh with the material state it is for: a plain
		/// definition with state 0, or each entry of a material set with its state (null where an
		/// entry holds no definition).
		/// </summary>
		public IEnumerable<(MaterialDefinition, uint)> QueryMaterials()
		{
			if (Material.Resource is MaterialDefinition def)
				yield return (def, 0);
			else if (Material.Resource is MaterialSet set)
				foreach (var entry in set.Entries)
					yield return (entry.Material.Resource as MaterialDefinition, entry.StateId);
		}

		public override string ToString()
		{
			// Short label of shader and primitive/vertex counts, for example "FlatMirror 12/36".
			return $"{ShaderName()} {PrimitiveCount}/{VertexCount}";
		}

		public string ToDetailString() => 
			$"StartIndex: {StartIndex}, MinVertexIndex: {MinVertexIndex}, VertexCount: {VertexCount}, PrimitiveCount: {PrimitiveCount}, StreamOffset: {StreamOffset}";

		/// <summary>
		/// Reports whether the geometry states leave any part of the vertex or primitive range
		/// uncovered. With no states at all it returns false.
		/// </summary>
		public bool NeedsEmptyState()
		{
			if (GeometryStates.Count == 0)
				return false;

			// Walks from vertex 0: at each position it takes the state starting exactly there with
			// the largest positive VertexCount and jumps past it. With VertexCount 10 and states
			// at (0, 6) and (6, 4) the walk ends covered; if the second started at 7, nothing
			// starts at 6 and the result is true.
			for (var i = 0; i < VertexCount;)
			{
				var state = GeometryStates.Where(x => x.MinVertexIndex == i && x.VertexCount > 0).OrderByDescending(x => x.VertexCount).FirstOrDefault();

				if (state == null)
					return true;
				i += state.VertexCount;
			}

			// Same walk over primitives, matching each state's StartIndex with the running
			// primitive position.
			for (int i = 0; i < PrimitiveCount;)
			{
				var state = GeometryStates.Where(x => x.StartIndex == i && x.PrimitiveCount > 0).OrderByDescending(x => x.PrimitiveCount).FirstOrDefault();

				if (state == null)
					return true;
				i += state.PrimitiveCount;
			}

			return false;
		}
	}

	/// <summary>
	/// Describes one element of a vertex layout: what it is used for, its data format, which
	/// instance of that usage it is, and its byte offset within a vertex.
	/// </summary>
	public class ModelVertexDeclaration
	{
		private ModelVertexElementUsage usage;
		private ModelVertexElementFormat format;
		private int usage_index;
		private int offset;

		public ModelVertexElementUsage Usage { get => usage; set => usage = value; }
		public ModelVertexElementFormat Format { get => format; set => format = value; }
		public int UsageIndex { get => usage_index; set => usage_index = value; }
		public int Offset { get => offset; set => offset = value; }

		public override bool Equals(object obj)
		{
			if (obj != null)
				return obj.GetHashCode().Equals(GetHashCode());
			return false;
		}

		/// <summary>
		/// Combines all four properties with XOR, so declarations with the same four values get the
		/// same hash.
		/// </summary>
		public override int GetHashCode() => Offset.GetHashCode() ^ UsageIndex.GetHashCode() ^ Format.GetHashCode() ^ Usage.GetHashCode();

		public override string ToString() => $"Usage: {Usage}, Format: {Format}, UsageIndex: {UsageIndex}, Offset: {Offset}";
	}
}
