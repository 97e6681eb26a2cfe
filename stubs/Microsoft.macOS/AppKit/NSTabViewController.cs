// Stand-in for Apple's AppKit, which no registry here serves: NSTabViewController.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSTabViewController : NSViewController
	{
		public NSTabViewController() { }
		public NSTabViewController(IntPtr handle) : base(handle) { }
		protected NSTabViewController(NSObjectFlag t) : base(t) { }
		public NSTabViewController(NSCoder coder) : base(coder) { }
	}
}
