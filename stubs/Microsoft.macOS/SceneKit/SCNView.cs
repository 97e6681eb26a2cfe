// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNView, SCNRenderingOptions.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;
using AppKit;

namespace SceneKit
{
	public partial class SCNView : NSView
	{
		public SCNView() { }
		public SCNView(IntPtr handle) : base(handle) { }
		protected SCNView(NSObjectFlag t) : base(t) { }
		public SCNView(NSCoder coder) : base(coder) { }
		public SCNView(CGRect frameRect) : base(frameRect) { }
	}

	public enum SCNRenderingOptions
	{
		None = 0,
	}
}
