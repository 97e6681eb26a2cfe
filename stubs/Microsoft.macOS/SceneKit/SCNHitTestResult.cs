// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNHitTestResult, SCNHitTestOptions, SCNHitTestSearchMode.
// Only the members the Mac front end calls. Nothing is drawn, so a hit test finds nothing.

using Foundation;

namespace SceneKit
{
	public partial class SCNHitTestResult : NSObject
	{
		public SCNHitTestResult() { }
		public SCNHitTestResult(IntPtr handle) : base(handle) { }
		protected SCNHitTestResult(NSObjectFlag t) : base(t) { }
		public SCNHitTestResult(NSCoder coder) : base(coder) { }

		public virtual SCNNode Node { get; }
	}

	public partial class SCNHitTestOptions
	{
		public SCNHitTestSearchMode? SearchMode { get; set; }
		public bool? SortResults { get; set; }
	}

	public enum SCNHitTestSearchMode
	{
		Closest = 0,
		All = 1,
		Any = 2,
	}
}
