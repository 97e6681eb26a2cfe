// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNBox, SCNCylinder, SCNSphere, SCNPyramid.
// Only the members the Mac front end calls.

using Foundation;
using AppKit;

namespace SceneKit
{
	public partial class SCNBox : SCNGeometry
	{
		public SCNBox() { }
		public SCNBox(IntPtr handle) : base(handle) { }
		protected SCNBox(NSObjectFlag t) : base(t) { }
		public SCNBox(NSCoder coder) : base(coder) { }
	}

	public partial class SCNCylinder : SCNGeometry
	{
		public SCNCylinder() { }
		public SCNCylinder(IntPtr handle) : base(handle) { }
		protected SCNCylinder(NSObjectFlag t) : base(t) { }
		public SCNCylinder(NSCoder coder) : base(coder) { }
	}

	public partial class SCNSphere : SCNGeometry
	{
		public SCNSphere() { }
		public SCNSphere(IntPtr handle) : base(handle) { }
		protected SCNSphere(NSObjectFlag t) : base(t) { }
		public SCNSphere(NSCoder coder) : base(coder) { }
	}

	public partial class SCNPyramid : SCNGeometry
	{
		public SCNPyramid() { }
		public SCNPyramid(IntPtr handle) : base(handle) { }
		protected SCNPyramid(NSObjectFlag t) : base(t) { }
		public SCNPyramid(NSCoder coder) : base(coder) { }
	}
}
