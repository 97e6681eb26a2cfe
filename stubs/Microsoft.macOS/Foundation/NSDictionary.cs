// Stand-in for Apple's Foundation, which no registry here serves: NSDictionary, NSMutableDictionary.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSDictionary : NSObject
	{
		public NSDictionary() { }
		public NSDictionary(IntPtr handle) : base(handle) { }
		protected NSDictionary(NSObjectFlag t) : base(t) { }
		public NSDictionary(NSCoder coder) : base(coder) { }
	}

	public partial class NSMutableDictionary : NSDictionary
	{
		public NSMutableDictionary() { }
		public NSMutableDictionary(IntPtr handle) : base(handle) { }
		protected NSMutableDictionary(NSObjectFlag t) : base(t) { }
		public NSMutableDictionary(NSCoder coder) : base(coder) { }
	}
}
