// Stand-in for Apple's AppKit, which no registry here serves: NSOutlineView, NSOutlineViewDataSource, NSOutlineViewDelegate, INSOutlineViewDataSource, INSOutlineViewDelegate.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSOutlineView : NSTableView
	{
		public NSOutlineView() { }
		public NSOutlineView(IntPtr handle) : base(handle) { }
		protected NSOutlineView(NSObjectFlag t) : base(t) { }
		public NSOutlineView(NSCoder coder) : base(coder) { }
		public NSOutlineView(CGRect frameRect) : base(frameRect) { }
	}

	public partial class NSOutlineViewDataSource : NSObject
	{
		public NSOutlineViewDataSource() { }
		public NSOutlineViewDataSource(IntPtr handle) : base(handle) { }
		protected NSOutlineViewDataSource(NSObjectFlag t) : base(t) { }
		public NSOutlineViewDataSource(NSCoder coder) : base(coder) { }
	}

	public partial class NSOutlineViewDelegate : NSObject
	{
		public NSOutlineViewDelegate() { }
		public NSOutlineViewDelegate(IntPtr handle) : base(handle) { }
		protected NSOutlineViewDelegate(NSObjectFlag t) : base(t) { }
		public NSOutlineViewDelegate(NSCoder coder) : base(coder) { }
	}

	public interface INSOutlineViewDataSource
	{
	}

	public interface INSOutlineViewDelegate
	{
	}
}
