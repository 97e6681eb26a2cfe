// Stand-in for Apple's AppKit, which no registry here serves: NSTableViewRowAction, NSTableViewRowActionStyle, NSTableRowActionEdge.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSTableViewRowAction : NSObject
	{
		public NSTableViewRowAction() { }
		public NSTableViewRowAction(IntPtr handle) : base(handle) { }
		protected NSTableViewRowAction(NSObjectFlag t) : base(t) { }
		public NSTableViewRowAction(NSCoder coder) : base(coder) { }
	}

	public enum NSTableViewRowActionStyle
	{
		Regular = 0,
		Destructive = 1,
	}

	public enum NSTableRowActionEdge
	{
		Leading = 0,
		Trailing = 1,
	}
}
