// Stand-in for Apple's Foundation, which no registry here serves: NSProcessInfo, NSOperatingSystemVersion.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSProcessInfo : NSObject
	{
		public NSProcessInfo() { }
		public NSProcessInfo(IntPtr handle) : base(handle) { }
		protected NSProcessInfo(NSObjectFlag t) : base(t) { }
		public NSProcessInfo(NSCoder coder) : base(coder) { }
	}

	public struct NSOperatingSystemVersion
	{
	}
}
