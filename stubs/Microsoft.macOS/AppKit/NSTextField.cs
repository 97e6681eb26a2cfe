// Stand-in for Apple's AppKit, which no registry here serves: NSTextField.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSTextField : NSControl
	{
		public NSTextField() { }
		public NSTextField(IntPtr handle) : base(handle) { }
		protected NSTextField(NSObjectFlag t) : base(t) { }
		public NSTextField(NSCoder coder) : base(coder) { }
		public NSTextField(CGRect frameRect) : base(frameRect) { }
	}
}
