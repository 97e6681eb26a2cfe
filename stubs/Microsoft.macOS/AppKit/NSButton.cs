// Stand-in for Apple's AppKit, which no registry here serves: NSButton, NSButtonCell, NSBezelStyle, NSCellStateValue.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSButton : NSControl
	{
		/// <summary>
		/// Keeps a button's title and look as plain properties; the cell's DrawTitle draws nothing
		/// and returns the frame it was given, whereas AppKit draws the title and returns the
		/// rectangle the text takes.
		/// </summary>
		public NSButton() { }
		public NSButton(IntPtr handle) : base(handle) { }
		protected NSButton(NSObjectFlag t) : base(t) { }
		public NSButton(NSCoder coder) : base(coder) { }
		public NSButton(CGRect frameRect) : base(frameRect) { }

		string title = string.Empty;
		NSAttributedString attributedTitle;

		public virtual string Title
		{
			get => title;
			set
			{
				title = value ?? string.Empty;
				attributedTitle = null;
			}
		}

		public virtual NSAttributedString AttributedTitle
		{
			get => attributedTitle ?? new NSAttributedString(Title);
			set
			{
				Title = value?.Value;
				attributedTitle = value;
			}
		}

		public virtual NSCellStateValue State { get; set; }
		public virtual bool AllowsMixedState { get; set; }
		public virtual NSBezelStyle BezelStyle { get; set; }
		public virtual NSImage Image { get; set; }
		public virtual string KeyEquivalent { get; set; } = string.Empty;
	}

	public partial class NSButtonCell : NSCell
	{
		public NSButtonCell() { }
		public NSButtonCell(IntPtr handle) : base(handle) { }
		protected NSButtonCell(NSObjectFlag t) : base(t) { }
		public NSButtonCell(NSCoder coder) : base(coder) { }

		public virtual NSColor BackgroundColor { get; set; }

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
