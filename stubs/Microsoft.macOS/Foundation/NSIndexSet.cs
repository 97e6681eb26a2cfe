// Stand-in for Apple's Foundation, which no registry here serves: NSIndexSet.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSIndexSet : NSObject
	{
		public NSIndexSet() { }
		public NSIndexSet(IntPtr handle) : base(handle) { }
		protected NSIndexSet(NSObjectFlag t) : base(t) { }
		public NSIndexSet(NSCoder coder) : base(coder) { }
	}
}
