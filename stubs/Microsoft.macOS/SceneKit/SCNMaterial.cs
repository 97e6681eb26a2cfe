// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNMaterial, SCNMaterialProperty, SCNTransparencyMode.
// Only the members the Mac front end calls.

using Foundation;
using AppKit;

namespace SceneKit
{
	public partial class SCNMaterial : NSObject
	{
		public SCNMaterial() { }
		public SCNMaterial(IntPtr handle) : base(handle) { }
		protected SCNMaterial(NSObjectFlag t) : base(t) { }
		public SCNMaterial(NSCoder coder) : base(coder) { }
	}

	public partial class SCNMaterialProperty : NSObject
	{
		public SCNMaterialProperty() { }
		public SCNMaterialProperty(IntPtr handle) : base(handle) { }
		protected SCNMaterialProperty(NSObjectFlag t) : base(t) { }
		public SCNMaterialProperty(NSCoder coder) : base(coder) { }
	}

	public enum SCNTransparencyMode
	{
		AOne = 0,
		RgbZero = 1,
	}
}
