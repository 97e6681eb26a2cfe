// Stand-in for Apple's AppKit, which no registry here serves: NSBrowser, INSBrowserDelegate.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSBrowser : NSControl
	{
		public NSBrowser() { }
		public NSBrowser(IntPtr handle) : base(handle) { }
		protected NSBrowser(NSObjectFlag t) : base(t) { }
		public NSBrowser(NSCoder coder) : base(coder) { }
		public NSBrowser(CGRect frameRect) : base(frameRect) { }
	}

	public interface INSBrowserDelegate
	{
	}
}
