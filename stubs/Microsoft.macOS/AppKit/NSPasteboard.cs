// Stand-in for Apple's AppKit, which no registry here serves: NSPasteboard.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSPasteboard : NSObject
	{
		public NSPasteboard() { }
		public NSPasteboard(IntPtr handle) : base(handle) { }
		protected NSPasteboard(NSObjectFlag t) : base(t) { }
		public NSPasteboard(NSCoder coder) : base(coder) { }
	}
}
