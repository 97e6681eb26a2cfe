// Stand-in for Apple's Foundation, which no registry here serves: NSRunLoop.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSRunLoop : NSObject
	{
		public NSRunLoop() { }
		public NSRunLoop(IntPtr handle) : base(handle) { }
		protected NSRunLoop(NSObjectFlag t) : base(t) { }
		public NSRunLoop(NSCoder coder) : base(coder) { }
	}
}
