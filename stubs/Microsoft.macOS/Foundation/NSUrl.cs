// Stand-in for Apple's Foundation, which no registry here serves: NSUrl, NSUrlRequest.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSUrl : NSObject
	{
		public NSUrl() { }
		public NSUrl(IntPtr handle) : base(handle) { }
		protected NSUrl(NSObjectFlag t) : base(t) { }
		public NSUrl(NSCoder coder) : base(coder) { }
	}

	public partial class NSUrlRequest : NSObject
	{
		public NSUrlRequest() { }
		public NSUrlRequest(IntPtr handle) : base(handle) { }
		protected NSUrlRequest(NSObjectFlag t) : base(t) { }
		public NSUrlRequest(NSCoder coder) : base(coder) { }
	}
}
