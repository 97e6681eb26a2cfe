// Stand-in for Apple's AppKit, which no registry here serves: NSStackView, NSStackViewGravity.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSStackView : NSView
	{
		public NSStackView() { }
		public NSStackView(IntPtr handle) : base(handle) { }
		protected NSStackView(NSObjectFlag t) : base(t) { }
		public NSStackView(NSCoder coder) : base(coder) { }
		public NSStackView(CGRect frameRect) : base(frameRect) { }
	}

	public enum NSStackViewGravity
	{
		Leading = 1,
		Center = 2,
		Trailing = 3,
	}
}
