// Stand-in for Apple's AppKit, which no registry here serves: NSViewController.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSViewController : NSResponder
	{
		public NSViewController() { }
		public NSViewController(IntPtr handle) : base(handle) { }
		protected NSViewController(NSObjectFlag t) : base(t) { }
		public NSViewController(NSCoder coder) : base(coder) { }

		public virtual void ViewDidLoad() { }
		public virtual void ViewWillAppear() { }
		public virtual void ViewDidAppear() { }
		public virtual void ViewWillDisappear() { }
		public virtual void ViewDidDisappear() { }
		public virtual void ViewDidLayout() { }
		public virtual bool ShouldPerformSegue(string identifier, NSObject sender) => true;
		public virtual void PrepareForSegue(NSStoryboardSegue segue, NSObject sender) { }
	}
}
