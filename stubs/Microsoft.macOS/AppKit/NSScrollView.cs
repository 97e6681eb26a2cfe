// Stand-in for Apple's AppKit, which no registry here serves: NSClipView, NSScrollView.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSClipView : NSView
	{
		public NSClipView() { }
		public NSClipView(IntPtr handle) : base(handle) { }
		protected NSClipView(NSObjectFlag t) : base(t) { }
		public NSClipView(NSCoder coder) : base(coder) { }
		public NSClipView(CGRect frameRect) : base(frameRect) { }
	}

	public partial class NSScrollView : NSView
	{
		public NSScrollView() { }
		public NSScrollView(IntPtr handle) : base(handle) { }
		protected NSScrollView(NSObjectFlag t) : base(t) { }
		public NSScrollView(NSCoder coder) : base(coder) { }
		public NSScrollView(CGRect frameRect) : base(frameRect) { }

		public virtual bool HasHorizontalScroller { get; set; }
		public virtual bool HasVerticalScroller { get; set; }
		public virtual NSBorderType BorderType { get; set; }
	}
}
