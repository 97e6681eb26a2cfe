// Stand-in for Apple's AppKit, which no registry here serves: NSWindow, NSWindowStyle, INSWindowDelegate.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSWindow : NSResponder
	{
		public NSWindow() { }
		public NSWindow(IntPtr handle) : base(handle) { }
		protected NSWindow(NSObjectFlag t) : base(t) { }
		public NSWindow(NSCoder coder) : base(coder) { }

		public virtual void Close() { }
	}

	[Flags]
	public enum NSWindowStyle
	{
		Borderless = 0,
		Titled = 1 << 0,
		Closable = 1 << 1,
		Miniaturizable = 1 << 2,
		Resizable = 1 << 3,
	}

	public interface INSWindowDelegate
	{
	}
}
