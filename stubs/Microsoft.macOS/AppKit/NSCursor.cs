// Stand-in for Apple's AppKit, which no registry here serves: NSCursor.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSCursor : NSObject
	{
		public NSCursor() { }
		public NSCursor(IntPtr handle) : base(handle) { }
		protected NSCursor(NSObjectFlag t) : base(t) { }
		public NSCursor(NSCoder coder) : base(coder) { }
	}
}
