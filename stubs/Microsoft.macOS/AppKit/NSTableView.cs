// Stand-in for Apple's AppKit, which no registry here serves: NSTableView, NSTableColumn, NSTableViewDropOperation, NSTableViewSelectionHighlightStyle.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSTableView : NSControl
	{
		public NSTableView() { }
		public NSTableView(IntPtr handle) : base(handle) { }
		protected NSTableView(NSObjectFlag t) : base(t) { }
		public NSTableView(NSCoder coder) : base(coder) { }
		public NSTableView(CGRect frameRect) : base(frameRect) { }
	}

	public partial class NSTableColumn : NSObject
	{
		public NSTableColumn() { }
		public NSTableColumn(IntPtr handle) : base(handle) { }
		protected NSTableColumn(NSObjectFlag t) : base(t) { }
		public NSTableColumn(NSCoder coder) : base(coder) { }
	}

	public enum NSTableViewDropOperation
	{
		On = 0,
		Above = 1,
	}

	public enum NSTableViewSelectionHighlightStyle
	{
		None = -1,
		Regular = 0,
		SourceList = 1,
	}
}
