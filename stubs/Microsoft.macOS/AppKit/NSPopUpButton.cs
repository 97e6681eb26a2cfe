// Stand-in for Apple's AppKit, which no registry here serves: NSPopUpButton.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSPopUpButton : NSButton
	{
		public NSPopUpButton() { }
		public NSPopUpButton(IntPtr handle) : base(handle) { }
		protected NSPopUpButton(NSObjectFlag t) : base(t) { }
		public NSPopUpButton(NSCoder coder) : base(coder) { }
		public NSPopUpButton(CGRect frameRect) : base(frameRect) { }
	}
}
