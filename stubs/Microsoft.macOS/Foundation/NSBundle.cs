// Stand-in for Apple's Foundation, which no registry here serves: NSBundle.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSBundle : NSObject
	{
		public NSBundle() { }
		public NSBundle(IntPtr handle) : base(handle) { }
		protected NSBundle(NSObjectFlag t) : base(t) { }
		public NSBundle(NSCoder coder) : base(coder) { }
	}
}
