// Stand-in for Apple's Foundation, which no registry here serves: NSUserDefaults.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSUserDefaults : NSObject
	{
		public NSUserDefaults() { }
		public NSUserDefaults(IntPtr handle) : base(handle) { }
		protected NSUserDefaults(NSObjectFlag t) : base(t) { }
		public NSUserDefaults(NSCoder coder) : base(coder) { }
	}
}
