// Stand-in for Apple's Foundation, which no registry here serves: NSRunLoop.
// Only the members the Mac front end calls. There is one run loop, the main thread's queue
// (Foundation.MainThread), which NSApplication.Main runs.

namespace Foundation
{
	public partial class NSRunLoop : NSObject
	{
		public NSRunLoop() { }
		public NSRunLoop(IntPtr handle) : base(handle) { }
		protected NSRunLoop(NSObjectFlag t) : base(t) { }
		public NSRunLoop(NSCoder coder) : base(coder) { }

		public static NSRunLoop Main { get; } = new NSRunLoop();

		/// <summary>Runs the action on a later pass of the loop.</summary>
		public void Perform(Action action)
		{
			MainThread.Post(action);
		}
	}
}
