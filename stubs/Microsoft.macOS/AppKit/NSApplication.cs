// Stand-in for Apple's AppKit, which no registry here serves: NSApplication, NSApplicationDelegate.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSApplication : NSResponder
	{
		public NSApplication() { }
		public NSApplication(IntPtr handle) : base(handle) { }
		protected NSApplication(NSObjectFlag t) : base(t) { }
		public NSApplication(NSCoder coder) : base(coder) { }
	}

	public partial class NSApplicationDelegate : NSObject
	{
		public NSApplicationDelegate() { }
		public NSApplicationDelegate(IntPtr handle) : base(handle) { }
		protected NSApplicationDelegate(NSObjectFlag t) : base(t) { }
		public NSApplicationDelegate(NSCoder coder) : base(coder) { }

		[Export("applicationDidFinishLaunching:")]
		public virtual void DidFinishLaunching(NSNotification notification) { }
		[Export("applicationWillTerminate:")]
		public virtual void WillTerminate(NSNotification notification) { }
		[Export("applicationShouldOpenUntitledFile:")]
		public virtual bool ApplicationShouldOpenUntitledFile(NSApplication sender) => true;
		[Export("applicationOpenUntitledFile:")]
		public virtual bool ApplicationOpenUntitledFile(NSApplication sender) => false;
		[Export("applicationShouldHandleReopen:hasVisibleWindows:")]
		public virtual bool ApplicationShouldHandleReopen(NSApplication sender, bool hasVisibleWindows) => true;
	}
}
