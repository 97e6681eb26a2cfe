// Stand-in for Apple's Foundation, which no registry here serves: NSValue, NSNumber.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSValue : NSObject
	{
		public NSValue() { }
		public NSValue(IntPtr handle) : base(handle) { }
		protected NSValue(NSObjectFlag t) : base(t) { }
		public NSValue(NSCoder coder) : base(coder) { }
	}

	public partial class NSNumber : NSValue
	{
		public NSNumber() { }
		public NSNumber(IntPtr handle) : base(handle) { }
		protected NSNumber(NSObjectFlag t) : base(t) { }
		public NSNumber(NSCoder coder) : base(coder) { }
	}
}
