// Stand-in for Apple's AppKit, which no registry here serves: NSApplication, NSApplicationDelegate.
// Only the members the Mac front end calls. Main starts the application as a Mac does: the
// program's arguments for NSProcessInfo, the Main storyboard's application delegate and main
// menu, its initial window shown, then DidFinishLaunching; then it runs the main thread's queued
// work until none is left (there is no event source here: nobody clicks) or Terminate, and
// returns. Main can run again in the same process: each run starts with no windows and an empty
// queue. Init makes the calling thread's synchronization context the main thread's queue.

using Foundation;

namespace AppKit
{
	public partial class NSApplication : NSResponder
	{
		public NSApplication() { }
		public NSApplication(IntPtr handle) : base(handle) { }
		protected NSApplication(NSObjectFlag t) : base(t) { }
		public NSApplication(NSCoder coder) : base(coder) { }

		readonly List<NSWindow> windows = new List<NSWindow>();
		bool terminated;
		bool modalStopped;
		nint modalCode;

		public static NSApplication SharedApplication { get; private set; }

		public static void Init()
		{
			SharedApplication ??= new NSApplication();
			SynchronizationContext.SetSynchronizationContext(MainThread.Context);
		}

		public static void Main(string[] args)
		{
			Init();
			var app = SharedApplication;
			NSProcessInfo.SetArguments(args);
			MainThread.Clear();
			lock (app.windows)
				app.windows.Clear();
			app.KeyWindow = null;
			app.ModalWindow = null;
			app.terminated = false;

			var storyboard = NSStoryboard.FromName("Main", null);
			storyboard.LoadApplication(app);
			switch (storyboard.InstantiateInitialController())
			{
				case NSWindowController windowController:
					windowController.ShowWindow(app);
					break;
				case NSViewController viewController:
					NSViewController.ShowInWindow(viewController);
					break;
			}
			app.Delegate?.DidFinishLaunching(NSNotification.FromName("NSApplicationDidFinishLaunchingNotification", app));
			MainThread.RunPending(() => app.terminated);
		}

		public NSApplicationDelegate Delegate { get; set; }

		public NSMenu Menu { get; set; }

		public NSMenu MainMenu
		{
			get => Menu;
			set => Menu = value;
		}

		/// <summary>The visible windows, in the order they were shown.</summary>
		public NSWindow[] Windows
		{
			get
			{
				lock (windows)
					return windows.ToArray();
			}
		}

		public NSWindow KeyWindow { get; internal set; }

		public NSWindow MainWindow => KeyWindow;

		public NSWindow ModalWindow { get; private set; }

		internal void AddWindow(NSWindow window)
		{
			lock (windows)
			{
				if (!windows.Contains(window))
					windows.Add(window);
			}
		}

		internal void RemoveWindow(NSWindow window)
		{
			lock (windows)
			{
				windows.Remove(window);
				if (KeyWindow == window)
					KeyWindow = windows.LastOrDefault();
			}
		}

		/// <summary>Ends the application: its delegate hears WillTerminate and Main returns.</summary>
		[Export("terminate:")]
		public void Terminate(NSObject sender)
		{
			if (terminated)
				return;
			terminated = true;
			Delegate?.WillTerminate(NSNotification.FromName("NSApplicationWillTerminateNotification", this));
		}

		/// <summary>Shows the window and runs the queued work until StopModal (or no work is left, when the
		/// answer is Abort).</summary>
		public nint RunModalForWindow(NSWindow theWindow)
		{
			var outer = ModalWindow;
			var outerStopped = modalStopped;
			ModalWindow = theWindow;
			modalStopped = false;
			modalCode = (nint)(long)NSModalResponse.Abort;
			try
			{
				theWindow.MakeKeyAndOrderFront(this);
				MainThread.RunPending(() => modalStopped || terminated);
				return modalCode;
			}
			finally
			{
				ModalWindow = outer;
				modalStopped = outerStopped;
			}
		}

		public void StopModal() => StopModalWithCode((nint)(long)NSModalResponse.Stop);

		public void StopModalWithCode(nint returnCode)
		{
			modalStopped = true;
			modalCode = returnCode;
		}

		public void AbortModal() => StopModalWithCode((nint)(long)NSModalResponse.Abort);

		/// <summary>Sends an action as a menu does: to the target, else along the responder chain (the key
		/// window's controllers and document, then the application's delegate, the application and the
		/// document controller).</summary>
		public bool SendAction(ObjCRuntime.Selector theAction, NSObject theTarget, NSObject sender)
		{
			if (theAction == null)
				return false;
			var chain = theTarget != null ? new[] { theTarget } : ResponderChain();
			var target = chain.FirstOrDefault(t => Selectors.Responds(t, theAction.Name));
			if (target == null)
				return false;
			Selectors.Invoke(target, theAction.Name, null, sender);
			return true;
		}

		IEnumerable<NSObject> ResponderChain()
		{
			var key = KeyWindow;
			if (key != null)
			{
				yield return key.ContentViewController;
				yield return key;
				yield return key.WindowController;
				yield return key.WindowController?.Document;
			}
			yield return Delegate;
			yield return this;
			yield return NSDocumentController.SharedDocumentController;
		}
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
