// Stand-in for Apple's AppKit, which no registry here serves: NSTabView, NSTabViewItem, INSTabViewDelegate.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSTabView : NSView
	{
		public NSTabView() { }
		public NSTabView(IntPtr handle) : base(handle) { }
		protected NSTabView(NSObjectFlag t) : base(t) { }
		public NSTabView(NSCoder coder) : base(coder) { }
		public NSTabView(CGRect frameRect) : base(frameRect) { }
	}

	public partial class NSTabViewItem : NSObject
	{
		public NSTabViewItem() { }
		public NSTabViewItem(IntPtr handle) : base(handle) { }
		protected NSTabViewItem(NSObjectFlag t) : base(t) { }
		public NSTabViewItem(NSCoder coder) : base(coder) { }
	}

	public interface INSTabViewDelegate
	{
	}
}
