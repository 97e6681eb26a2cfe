// Stand-in for Apple's Foundation, which no registry here serves: NSError.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSError : NSObject
	{
		public NSError() { }
		public NSError(IntPtr handle) : base(handle) { }
		protected NSError(NSObjectFlag t) : base(t) { }
		public NSError(NSCoder coder) : base(coder) { }
	}
}
