// Stand-in for Apple's AppKit, which no registry here serves: NSWindowController.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSWindowController : NSResponder
	{
		public NSWindowController() { }
		public NSWindowController(IntPtr handle) : base(handle) { }
		protected NSWindowController(NSObjectFlag t) : base(t) { }
		public NSWindowController(NSCoder coder) : base(coder) { }

		public virtual NSDocument Document { get; set; }
		public virtual void WindowDidLoad() { }
	}
}
