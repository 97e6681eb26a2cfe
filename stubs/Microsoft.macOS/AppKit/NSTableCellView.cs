// Stand-in for Apple's AppKit, which no registry here serves: NSTableCellView.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSTableCellView : NSView
	{
		public NSTableCellView() { }
		public NSTableCellView(IntPtr handle) : base(handle) { }
		protected NSTableCellView(NSObjectFlag t) : base(t) { }
		public NSTableCellView(NSCoder coder) : base(coder) { }
		public NSTableCellView(CGRect frameRect) : base(frameRect) { }

		[Outlet]
		public virtual NSTextField TextField { get; set; }
		[Outlet]
		public virtual NSImageView ImageView { get; set; }
	}
}
