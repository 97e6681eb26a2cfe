// Stand-in for Apple's AppKit, which no registry here serves: NSControl, NSCell.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSControl : NSView
	{
		public NSControl() { }
		public NSControl(IntPtr handle) : base(handle) { }
		protected NSControl(NSObjectFlag t) : base(t) { }
		public NSControl(NSCoder coder) : base(coder) { }
		public NSControl(CGRect frameRect) : base(frameRect) { }
	}

	public partial class NSCell : NSObject
	{
		public NSCell() { }
		public NSCell(IntPtr handle) : base(handle) { }
		protected NSCell(NSObjectFlag t) : base(t) { }
		public NSCell(NSCoder coder) : base(coder) { }
	}
}
