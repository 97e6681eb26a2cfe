// Stand-in for Apple's Foundation, which no registry here serves: NSCoder, NSKeyedArchiver, NSKeyedUnarchiver.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSCoder : NSObject
	{
		public NSCoder() { }
		public NSCoder(IntPtr handle) : base(handle) { }
		protected NSCoder(NSObjectFlag t) : base(t) { }
		public NSCoder(NSCoder coder) : base(coder) { }
	}

	public partial class NSKeyedArchiver : NSCoder
	{
		public NSKeyedArchiver() { }
		public NSKeyedArchiver(IntPtr handle) : base(handle) { }
		protected NSKeyedArchiver(NSObjectFlag t) : base(t) { }
		public NSKeyedArchiver(NSCoder coder) : base(coder) { }
	}

	public partial class NSKeyedUnarchiver : NSCoder
	{
		public NSKeyedUnarchiver() { }
		public NSKeyedUnarchiver(IntPtr handle) : base(handle) { }
		protected NSKeyedUnarchiver(NSObjectFlag t) : base(t) { }
		public NSKeyedUnarchiver(NSCoder coder) : base(coder) { }
	}
}
