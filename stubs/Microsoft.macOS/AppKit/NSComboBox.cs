// Stand-in for Apple's AppKit, which no registry here serves: NSComboBox.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSComboBox : NSTextField
	{
		public NSComboBox() { }
		public NSComboBox(IntPtr handle) : base(handle) { }
		protected NSComboBox(NSObjectFlag t) : base(t) { }
		public NSComboBox(NSCoder coder) : base(coder) { }
		public NSComboBox(CGRect frameRect) : base(frameRect) { }
	}
}
