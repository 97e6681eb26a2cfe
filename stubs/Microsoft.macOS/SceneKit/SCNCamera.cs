// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNCamera.
// Only the members the Mac front end calls.

using Foundation;

namespace SceneKit
{
	public partial class SCNCamera : NSObject
	{
		public SCNCamera() { }
		public SCNCamera(IntPtr handle) : base(handle) { }
		protected SCNCamera(NSObjectFlag t) : base(t) { }
		public SCNCamera(NSCoder coder) : base(coder) { }

		public virtual double ZNear { get; set; } = 1;
	}
}
