// Stand-in for Apple's Foundation, which no registry here serves: NSIndexPath.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSIndexPath : NSObject
	{
		public NSIndexPath() { }
		public NSIndexPath(IntPtr handle) : base(handle) { }
		protected NSIndexPath(NSObjectFlag t) : base(t) { }
		public NSIndexPath(NSCoder coder) : base(coder) { }
	}
}
