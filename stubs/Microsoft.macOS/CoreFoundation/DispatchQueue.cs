// Stand-in for Apple's CoreFoundation (Grand Central Dispatch), which no registry here serves: DispatchQueue.
// Only the members the Mac front end calls. The main queue is the main thread's queue
// (Foundation.MainThread); the global queue runs work on the thread pool, and the main loop
// waits for it before it ends.

using Foundation;

namespace CoreFoundation
{
	public partial class DispatchQueue
	{
		readonly bool main;

		DispatchQueue(bool main)
		{
			this.main = main;
		}

		public static DispatchQueue MainQueue { get; } = new DispatchQueue(true);

		public static DispatchQueue DefaultGlobalQueue { get; } = new DispatchQueue(false);

		public void DispatchAsync(Action action)
		{
			if (main)
			{
				MainThread.Post(action);
				return;
			}
			MainThread.BeginBackground();
			Task.Run(() =>
			{
				try { action(); }
				finally { MainThread.EndBackground(); }
			});
		}

		public void DispatchSync(Action action)
		{
			if (main)
				MainThread.Invoke(action);
			else
				action();
		}
	}
}
