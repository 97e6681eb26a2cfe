// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNGeometry, SCNGeometrySource, SCNGeometryElement, SCNGeometryPrimitiveType.
// Only the members the Mac front end calls.

using Foundation;
using AppKit;

namespace SceneKit
{
	public partial class SCNGeometry : NSObject
	{
		public SCNGeometry() { }
		public SCNGeometry(IntPtr handle) : base(handle) { }
		protected SCNGeometry(NSObjectFlag t) : base(t) { }
		public SCNGeometry(NSCoder coder) : base(coder) { }
	}

	public partial class SCNGeometrySource : NSObject
	{
		public SCNGeometrySource() { }
		public SCNGeometrySource(IntPtr handle) : base(handle) { }
		protected SCNGeometrySource(NSObjectFlag t) : base(t) { }
		public SCNGeometrySource(NSCoder coder) : base(coder) { }
	}

	public partial class SCNGeometryElement : NSObject
	{
		public SCNGeometryElement() { }
		public SCNGeometryElement(IntPtr handle) : base(handle) { }
		protected SCNGeometryElement(NSObjectFlag t) : base(t) { }
		public SCNGeometryElement(NSCoder coder) : base(coder) { }
	}

	public enum SCNGeometryPrimitiveType
	{
		Triangles = 0,
		TriangleStrip = 1,
		Line = 2,
		Point = 3,
	}
}
