// Stand-in for Apple's Foundation, which no registry here serves: NSData, NSMutableData.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSData : NSObject
	{
		public NSData() { }
		public NSData(IntPtr handle) : base(handle) { }
		protected NSData(NSObjectFlag t) : base(t) { }
		public NSData(NSCoder coder) : base(coder) { }
	}

	public partial class NSMutableData : NSData
	{
		public NSMutableData() { }
		public NSMutableData(IntPtr handle) : base(handle) { }
		protected NSMutableData(NSObjectFlag t) : base(t) { }
		public NSMutableData(NSCoder coder) : base(coder) { }
	}
}
