// Stand-in for Apple's AppKit, which no registry here serves: NSImage, NSImageScale.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSImage : NSObject
	{
		public NSImage() { }
		public NSImage(IntPtr handle) : base(handle) { }
		protected NSImage(NSObjectFlag t) : base(t) { }
		public NSImage(NSCoder coder) : base(coder) { }
	}

	public enum NSImageScale
	{
		ProportionallyDown = 0,
		AxesIndependently = 1,
		None = 2,
		ProportionallyUpOrDown = 3,
	}
}
