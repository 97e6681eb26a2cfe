// Stand-in for Apple's AppKit, which no registry here serves: NSButton, NSButtonCell, NSBezelStyle, NSCellStateValue.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;
using CoreGraphics;

namespace AppKit
{
	public partial class NSButton : NSControl
	{
		public NSButton() { }
		public NSButton(IntPtr handle) : base(handle) { }
		protected NSButton(NSObjectFlag t) : base(t) { }
		public NSButton(NSCoder coder) : base(coder) { }
		public NSButton(CGRect frameRect) : base(frameRect) { }
	}

	public partial class NSButtonCell : NSCell
	{
		public NSButtonCell() { }
		public NSButtonCell(IntPtr handle) : base(handle) { }
		protected NSButtonCell(NSObjectFlag t) : base(t) { }
		public NSButtonCell(NSCoder coder) : base(coder) { }

		public virtual CGRect DrawTitle(NSAttributedString title, CGRect frame, NSView controlView) => frame;
		public virtual void DrawBezelWithFrame(CGRect frame, NSView controlView) { }
	}

	public enum NSBezelStyle
	{
		Rounded = 1,
		Circular = 7,
	}

	public enum NSCellStateValue
	{
		Mixed = -1,
		Off = 0,
		On = 1,
	}
}
