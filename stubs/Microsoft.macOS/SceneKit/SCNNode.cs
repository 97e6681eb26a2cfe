// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNNode.
// Only the members the Mac front end calls.

using Foundation;
using AppKit;

namespace SceneKit
{
	public partial class SCNNode : NSObject
	{
		public SCNNode() { }
		public SCNNode(IntPtr handle) : base(handle) { }
		protected SCNNode(NSObjectFlag t) : base(t) { }
		public SCNNode(NSCoder coder) : base(coder) { }
	}
}
