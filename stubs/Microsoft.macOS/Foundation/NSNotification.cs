// Stand-in for Apple's Foundation, which no registry here serves: NSNotification, NSNotificationCenter.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSNotification : NSObject
	{
		public NSNotification() { }
		public NSNotification(IntPtr handle) : base(handle) { }
		protected NSNotification(NSObjectFlag t) : base(t) { }
		public NSNotification(NSCoder coder) : base(coder) { }
	}

	public partial class NSNotificationCenter : NSObject
	{
		public NSNotificationCenter() { }
		public NSNotificationCenter(IntPtr handle) : base(handle) { }
		protected NSNotificationCenter(NSObjectFlag t) : base(t) { }
		public NSNotificationCenter(NSCoder coder) : base(coder) { }
	}
}
