// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNScene.
// Only the members the Mac front end calls.

using Foundation;

namespace SceneKit
{
	public partial class SCNScene : NSObject
	{
		public SCNScene() { }
		public SCNScene(IntPtr handle) : base(handle) { }
		protected SCNScene(NSObjectFlag t) : base(t) { }
		public SCNScene(NSCoder coder) : base(coder) { }

		public virtual SCNNode RootNode { get; } = new SCNNode();
	}
}
