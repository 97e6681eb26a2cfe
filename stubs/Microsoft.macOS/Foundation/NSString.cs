// Stand-in for Apple's Foundation, which no registry here serves: NSString.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSString : NSObject
	{
		public NSString() { }
		public NSString(IntPtr handle) : base(handle) { }
		protected NSString(NSObjectFlag t) : base(t) { }
		public NSString(NSCoder coder) : base(coder) { }
	}
}
