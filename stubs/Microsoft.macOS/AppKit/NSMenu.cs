// Stand-in for Apple's AppKit, which no registry here serves: NSMenu, NSMenuItem.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSMenu : NSObject
	{
		public NSMenu() { }
		public NSMenu(IntPtr handle) : base(handle) { }
		protected NSMenu(NSObjectFlag t) : base(t) { }
		public NSMenu(NSCoder coder) : base(coder) { }
	}

	public partial class NSMenuItem : NSObject
	{
		public NSMenuItem() { }
		public NSMenuItem(IntPtr handle) : base(handle) { }
		protected NSMenuItem(NSObjectFlag t) : base(t) { }
		public NSMenuItem(NSCoder coder) : base(coder) { }
	}
}
