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

		/// <summary>A row's swipe action; there is no swiping here, so the handler never runs.</summary>
		public static NSTableViewRowAction FromStyle(NSTableViewRowActionStyle style, string title, Action<NSTableViewRowAction, nint> handler)
		{
			return new NSTableViewRowAction { Style = style, Title = title };
		}

		public virtual NSTableViewRowActionStyle Style { get; private set; }
		public virtual string Title { get; set; }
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
