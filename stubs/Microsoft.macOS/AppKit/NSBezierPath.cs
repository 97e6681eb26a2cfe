// Stand-in for Apple's AppKit, which no registry here serves: NSBezierPath.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSBezierPath : NSObject
	{
		public NSBezierPath() { }
		public NSBezierPath(IntPtr handle) : base(handle) { }
		protected NSBezierPath(NSObjectFlag t) : base(t) { }
		public NSBezierPath(NSCoder coder) : base(coder) { }
	}
}
