// Stand-in for Apple's AppKit, which no registry here serves: NSSearchField.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSSearchField : NSTextField
	{
		public NSSearchField() { }
		public NSSearchField(IntPtr handle) : base(handle) { }
		protected NSSearchField(NSObjectFlag t) : base(t) { }
		public NSSearchField(NSCoder coder) : base(coder) { }
		public NSSearchField(CGRect frameRect) : base(frameRect) { }
	}
}
