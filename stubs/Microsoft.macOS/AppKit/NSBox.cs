// Stand-in for Apple's AppKit, which no registry here serves: NSBox, NSBorderType.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSBox : NSView
	{
		public NSBox() { }
		public NSBox(IntPtr handle) : base(handle) { }
		protected NSBox(NSObjectFlag t) : base(t) { }
		public NSBox(NSCoder coder) : base(coder) { }
		public NSBox(CGRect frameRect) : base(frameRect) { }

		public virtual string Title { get; set; } = string.Empty;
	}

	public enum NSBorderType
	{
		None = 0,
		NoBorder = 0,
		LineBorder = 1,
		BezelBorder = 2,
		GrooveBorder = 3,
	}
}
