// Stand-in for Apple's AppKit, which no registry here serves: NSTableRowView.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSTableRowView : NSView
	{
		public NSTableRowView() { }
		public NSTableRowView(IntPtr handle) : base(handle) { }
		protected NSTableRowView(NSObjectFlag t) : base(t) { }
		public NSTableRowView(NSCoder coder) : base(coder) { }
		public NSTableRowView(CGRect frameRect) : base(frameRect) { }

		public virtual bool Selected { get; set; }
	}
}
