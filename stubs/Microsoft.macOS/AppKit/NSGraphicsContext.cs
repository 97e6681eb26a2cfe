// Stand-in for Apple's AppKit, which no registry here serves: NSGraphicsContext, NSCompositingOperation.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSGraphicsContext : NSObject
	{
		public NSGraphicsContext() { }
		public NSGraphicsContext(IntPtr handle) : base(handle) { }
		protected NSGraphicsContext(NSObjectFlag t) : base(t) { }
		public NSGraphicsContext(NSCoder coder) : base(coder) { }
	}

	public enum NSCompositingOperation
	{
		Copy = 1,
		SourceOver = 2,
	}
}
