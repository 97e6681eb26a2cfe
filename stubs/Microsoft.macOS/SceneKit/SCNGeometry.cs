// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNGeometry, SCNGeometrySource, SCNGeometryElement, SCNGeometryPrimitiveType.
// Only the members the Mac front end calls. A geometry keeps its sources (their vectors and counts),
// its elements (index data, primitive type and count) and its materials.

using Foundation;
using CoreGraphics;

namespace SceneKit
{
	public partial class SCNGeometry : NSObject
	{
		readonly List<SCNMaterial> materials = new List<SCNMaterial>();

		public SCNGeometry() { }
		public SCNGeometry(IntPtr handle) : base(handle) { }
		protected SCNGeometry(NSObjectFlag t) : base(t) { }
		public SCNGeometry(NSCoder coder) : base(coder) { }

		public static SCNGeometry Create(SCNGeometrySource[] sources, SCNGeometryElement[] elements) =>
			new SCNGeometry { GeometrySources = sources ?? Array.Empty<SCNGeometrySource>(), GeometryElements = elements ?? Array.Empty<SCNGeometryElement>() };

		public virtual SCNGeometrySource[] GeometrySources { get; private set; } = Array.Empty<SCNGeometrySource>();
		public virtual SCNGeometryElement[] GeometryElements { get; private set; } = Array.Empty<SCNGeometryElement>();

		public virtual SCNMaterial[] Materials
		{
			get => materials.ToArray();
			set
			{
				materials.Clear();
				materials.AddRange(value ?? Array.Empty<SCNMaterial>());
			}
		}

		public virtual void InsertMaterial(SCNMaterial material, nint index) => materials.Insert((int)Math.Clamp(index, 0, materials.Count), material);
	}

	public partial class SCNGeometrySource : NSObject
	{
		public SCNGeometrySource() { }
		public SCNGeometrySource(IntPtr handle) : base(handle) { }
		protected SCNGeometrySource(NSObjectFlag t) : base(t) { }
		public SCNGeometrySource(NSCoder coder) : base(coder) { }

		public static SCNGeometrySource FromVertices(SCNVector3[] vertices) => new SCNGeometrySource { Semantic = "vertex", Vectors = vertices };
		public static SCNGeometrySource FromNormals(SCNVector3[] normals) => new SCNGeometrySource { Semantic = "normal", Vectors = normals };
		public static SCNGeometrySource FromTextureCoordinates(CGPoint[] texcoords) => new SCNGeometrySource { Semantic = "texcoord", TextureCoordinates = texcoords };

		public virtual string Semantic { get; private set; }
		/// <summary>The vertices or normals (null for texture coordinates).</summary>
		public SCNVector3[] Vectors { get; private set; }
		/// <summary>The texture coordinates (null for vertices and normals).</summary>
		public CGPoint[] TextureCoordinates { get; private set; }
		public virtual nint VectorCount => Vectors?.Length ?? TextureCoordinates?.Length ?? 0;
		public virtual nint ComponentsPerVector => Vectors != null ? 3 : 2;
	}

	public partial class SCNGeometryElement : NSObject
	{
		public SCNGeometryElement() { }
		public SCNGeometryElement(IntPtr handle) : base(handle) { }
		protected SCNGeometryElement(NSObjectFlag t) : base(t) { }
		public SCNGeometryElement(NSCoder coder) : base(coder) { }

		public static SCNGeometryElement FromData(NSData data, SCNGeometryPrimitiveType primitiveType, nint primitiveCount, nint bytesPerIndex) =>
			new SCNGeometryElement { Data = data, PrimitiveType = primitiveType, PrimitiveCount = primitiveCount, BytesPerIndex = bytesPerIndex };

		public virtual NSData Data { get; private set; }
		public virtual SCNGeometryPrimitiveType PrimitiveType { get; private set; }
		public virtual nint PrimitiveCount { get; private set; }
		public virtual nint BytesPerIndex { get; private set; }
	}

	public enum SCNGeometryPrimitiveType
	{
		Triangles = 0,
		TriangleStrip = 1,
		Line = 2,
		Point = 3,
	}
}
