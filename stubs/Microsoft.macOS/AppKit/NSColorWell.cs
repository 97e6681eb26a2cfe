// Stand-in for Apple's AppKit, which no registry here serves: NSColorWell.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSColorWell : NSControl
	{
		public NSColorWell() { }
		public NSColorWell(IntPtr handle) : base(handle) { }
		protected NSColorWell(NSObjectFlag t) : base(t) { }
		public NSColorWell(NSCoder coder) : base(coder) { }
		public NSColorWell(CGRect frameRect) : base(frameRect) { }

		public virtual NSColor Color { get; set; } = NSColor.White;
	}
}
