// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNBox, SCNCylinder, SCNSphere, SCNPyramid.
// Only the members the Mac front end calls. Each shape keeps its dimensions.

using Foundation;

namespace SceneKit
{
	public partial class SCNBox : SCNGeometry
	{
		public SCNBox() { }
		public SCNBox(IntPtr handle) : base(handle) { }
		protected SCNBox(NSObjectFlag t) : base(t) { }
		public SCNBox(NSCoder coder) : base(coder) { }

		public virtual nfloat Width { get; set; } = 1;
		public virtual nfloat Height { get; set; } = 1;
		public virtual nfloat Length { get; set; } = 1;
	}

	public partial class SCNCylinder : SCNGeometry
	{
		public SCNCylinder() { }
		public SCNCylinder(IntPtr handle) : base(handle) { }
		protected SCNCylinder(NSObjectFlag t) : base(t) { }
		public SCNCylinder(NSCoder coder) : base(coder) { }

		public virtual nfloat Radius { get; set; } = 0.5f;
		public virtual nfloat Height { get; set; } = 1;
	}

	public partial class SCNSphere : SCNGeometry
	{
		public SCNSphere() { }
		public SCNSphere(IntPtr handle) : base(handle) { }
		protected SCNSphere(NSObjectFlag t) : base(t) { }
		public SCNSphere(NSCoder coder) : base(coder) { }

		public static SCNSphere Create(nfloat radius) => new SCNSphere { Radius = radius };

		public virtual nfloat Radius { get; set; } = 0.5f;
	}

	public partial class SCNPyramid : SCNGeometry
	{
		public SCNPyramid() { }
		public SCNPyramid(IntPtr handle) : base(handle) { }
		protected SCNPyramid(NSObjectFlag t) : base(t) { }
		public SCNPyramid(NSCoder coder) : base(coder) { }

		public static SCNPyramid Create(nfloat width, nfloat height, nfloat length) => new SCNPyramid { Width = width, Height = height, Length = length };

		public virtual nfloat Width { get; set; } = 1;
		public virtual nfloat Height { get; set; } = 1;
		public virtual nfloat Length { get; set; } = 1;
	}
}
