// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNView, SCNRenderingOptions.
// Only the members the Mac front end calls. The view keeps its scene and settings; it draws nothing and
// its hit tests find nothing.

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
		public SCNView(CGRect frame, SCNRenderingOptions options) : base(frame) { }
		public SCNView(CGRect frame, NSDictionary options) : base(frame) { }

		public virtual SCNScene Scene { get; set; }
		public virtual bool AllowsCameraControl { get; set; }
		public virtual NSColor BackgroundColor { get; set; }

		public virtual SCNHitTestResult[] HitTest(CGPoint point, SCNHitTestOptions options) => Array.Empty<SCNHitTestResult>();
	}

	public enum SCNRenderingOptions
	{
		None = 0,
	}
}
