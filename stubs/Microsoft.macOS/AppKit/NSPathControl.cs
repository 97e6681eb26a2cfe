// Stand-in for Apple's AppKit, which no registry here serves: NSPathControl.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSPathControl : NSControl
	{
		public NSPathControl() { }
		public NSPathControl(IntPtr handle) : base(handle) { }
		protected NSPathControl(NSObjectFlag t) : base(t) { }
		public NSPathControl(NSCoder coder) : base(coder) { }
		public NSPathControl(CGRect frameRect) : base(frameRect) { }
	}
}
