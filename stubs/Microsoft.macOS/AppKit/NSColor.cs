// Stand-in for Apple's AppKit, which no registry here serves: NSColor, NSColorSpace.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSColor : NSObject
	{
		public NSColor() { }
		public NSColor(IntPtr handle) : base(handle) { }
		protected NSColor(NSObjectFlag t) : base(t) { }
		public NSColor(NSCoder coder) : base(coder) { }
	}

	public partial class NSColorSpace : NSObject
	{
		public NSColorSpace() { }
		public NSColorSpace(IntPtr handle) : base(handle) { }
		protected NSColorSpace(NSObjectFlag t) : base(t) { }
		public NSColorSpace(NSCoder coder) : base(coder) { }
	}
}
