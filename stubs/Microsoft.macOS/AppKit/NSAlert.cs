// Stand-in for Apple's AppKit, which no registry here serves: NSAlert, NSModalResponse.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSAlert : NSObject
	{
		public NSAlert() { }
		public NSAlert(IntPtr handle) : base(handle) { }
		protected NSAlert(NSObjectFlag t) : base(t) { }
		public NSAlert(NSCoder coder) : base(coder) { }
	}

	public enum NSModalResponse
	{
		Cancel = 0,
		OK = 1,
	}
}
