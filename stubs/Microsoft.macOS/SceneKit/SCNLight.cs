// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNLight, SCNLightType.
// Only the members the Mac front end calls.

using Foundation;
using AppKit;

namespace SceneKit
{
	public partial class SCNLight : NSObject
	{
		public SCNLight() { }
		public SCNLight(IntPtr handle) : base(handle) { }
		protected SCNLight(NSObjectFlag t) : base(t) { }
		public SCNLight(NSCoder coder) : base(coder) { }
	}

	public enum SCNLightType
	{
		Ambient,
		Omni,
		Directional,
		Spot,
	}
}
