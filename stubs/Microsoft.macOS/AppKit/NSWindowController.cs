// Stand-in for Apple's AppKit, which no registry here serves: NSWindowController.
// Only the members the Mac front end calls. A storyboard's window controller loads its window
// (with its content view controller) on first use, then WindowDidLoad.

using System.Xml.Linq;
using Foundation;

namespace AppKit
{
	public partial class NSWindowController : NSResponder
	{
		public NSWindowController() { }
		public NSWindowController(IntPtr handle) : base(handle) { }
		protected NSWindowController(NSObjectFlag t) : base(t) { }
		public NSWindowController(NSCoder coder) : base(coder) { }

		public NSWindowController(NSWindow window)
		{
			Window = window;
		}

		NSWindow window;

		/// <summary>The scene this controller was made from (null for a controller made in code).</summary>
		internal XElement Scene { get; set; }

		public NSStoryboard Storyboard { get; internal set; }

		public virtual NSDocument Document { get; set; }
		public virtual void WindowDidLoad() { }
		public virtual void WindowWillLoad() { }

		public bool IsWindowLoaded => window != null;

		public virtual NSWindow Window
		{
			get
			{
				if (window == null && Scene != null)
				{
					WindowWillLoad();
					window = Storyboard.MakeWindow(this);
					WindowDidLoad();
				}
				return window;
			}
			set
			{
				window = value;
				if (value != null)
					value.WindowController = this;
			}
		}

		public virtual NSViewController ContentViewController
		{
			get => Window?.ContentViewController;
			set => Window.ContentViewController = value;
		}

		public virtual string WindowTitleForDocumentDisplayName(string displayName) => displayName;

		/// <summary>Shows the window; a document's window is titled with the document's name.</summary>
		public virtual void ShowWindow(NSObject sender)
		{
			var shown = Window;
			if (Document != null)
				shown.Title = WindowTitleForDocumentDisplayName(Document.DisplayName);
			shown.MakeKeyAndOrderFront(sender);
		}

		public virtual void Close() => window?.Close();

		public virtual void PrepareForSegue(NSStoryboardSegue segue, NSObject sender) { }

		public virtual bool ShouldPerformSegue(string identifier, NSObject sender) => true;

		public virtual void PerformSegue(string identifier, NSObject sender)
		{
			if (ShouldPerformSegue(identifier, sender))
				NSStoryboard.PerformSegue(this, Scene, Storyboard, identifier, sender);
		}

		/// <summary>The window closed: a document whose windows are all closed closes.</summary>
		internal void WindowClosed()
		{
			var document = Document;
			if (document != null && document.WindowControllers.All(c => c.window == null || !c.window.IsVisible))
				document.Close();
		}
	}
}
