// Stand-in for Apple's AppKit, which no registry here serves: NSSegmentedControl.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSSegmentedControl : NSControl
	{
		public NSSegmentedControl() { }
		public NSSegmentedControl(IntPtr handle) : base(handle) { }
		protected NSSegmentedControl(NSObjectFlag t) : base(t) { }
		public NSSegmentedControl(NSCoder coder) : base(coder) { }
		public NSSegmentedControl(CGRect frameRect) : base(frameRect) { }
	}
}
