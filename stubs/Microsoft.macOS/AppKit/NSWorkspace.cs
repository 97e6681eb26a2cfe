// Stand-in for Apple's AppKit, which no registry here serves: NSWorkspace, NSWorkspaceLaunchOptions.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSWorkspace : NSObject
	{
		public NSWorkspace() { }
		public NSWorkspace(IntPtr handle) : base(handle) { }
		protected NSWorkspace(NSObjectFlag t) : base(t) { }
		public NSWorkspace(NSCoder coder) : base(coder) { }
	}

	public enum NSWorkspaceLaunchOptions
	{
		Default = 0x00010000,
	}
}
