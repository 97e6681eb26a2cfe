// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNHitTestResult, SCNHitTestOptions, SCNHitTestSearchMode.
// Only the members the Mac front end calls.

using Foundation;
using AppKit;

namespace SceneKit
{
	public partial class SCNHitTestResult : NSObject
	{
		public SCNHitTestResult() { }
		public SCNHitTestResult(IntPtr handle) : base(handle) { }
		protected SCNHitTestResult(NSObjectFlag t) : base(t) { }
		public SCNHitTestResult(NSCoder coder) : base(coder) { }
	}

	public partial class SCNHitTestOptions
	{
	}

	public enum SCNHitTestSearchMode
	{
		Closest = 0,
		All = 1,
		Any = 2,
	}
}
