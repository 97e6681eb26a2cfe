// Stand-in for Apple's AppKit, which no registry here serves: NSWindow, NSWindowStyle, NSBackingStore, INSWindowDelegate.
// Only the members the Mac front end calls. Nothing is drawn: showing a window makes it one of
// the application's windows, tells its content controllers (and its collection views' items) they
// appear (its tables and collection views that never asked their data source do so then, as on
// their first drawing), and writes one line to standard output with its title and its content
// controller's class. A sheet is a window shown on its parent until EndSheet.

using CoreGraphics;
using Foundation;

namespace AppKit
{
	public partial class NSWindow : NSResponder
	{
		public NSWindow() { }
		public NSWindow(IntPtr handle) : base(handle) { }
		protected NSWindow(NSObjectFlag t) : base(t) { }
		public NSWindow(NSCoder coder) : base(coder) { }

		public NSWindow(CGRect contentRect, NSWindowStyle aStyle, NSBackingStore bufferingType, bool deferCreation)
		{
			Frame = contentRect;
			StyleMask = aStyle;
		}

		NSView contentView;
		NSViewController contentViewController;
		Action<nint> sheetHandler;
		bool closing;

		public virtual string Title { get; set; } = string.Empty;

		public virtual NSWindowStyle StyleMask { get; set; } = NSWindowStyle.Titled | NSWindowStyle.Closable | NSWindowStyle.Miniaturizable | NSWindowStyle.Resizable;

		public virtual CGRect Frame { get; set; }

		public virtual void SetFrame(CGRect frameRect, bool display) => Frame = frameRect;

		public virtual void Center() { }

		public bool IsMiniaturized { get; private set; }

		public void Miniaturize(NSObject sender) => IsMiniaturized = true;

		public void Deminiaturize(NSObject sender) => IsMiniaturized = false;

		public virtual bool PreventsApplicationTerminationWhenModal { get; set; } = true;

		public virtual bool ReleasedWhenClosed { get; set; }

		public NSObject WeakDelegate { get; set; }

		public INSWindowDelegate Delegate
		{
			get => WeakDelegate as INSWindowDelegate;
			set => WeakDelegate = value as NSObject;
		}

		public virtual NSWindowController WindowController { get; set; }

		public virtual NSView ContentView
		{
			get => contentView ??= MakeContentView();
			set
			{
				contentView?.SetHostWindow(null);
				contentView = value;
				contentView?.SetHostWindow(this);
			}
		}

		NSView MakeContentView()
		{
			var view = new NSView();
			view.SetHostWindow(this);
			return view;
		}

		/// <summary>The controller whose view is the content view; a window without a title takes its title.</summary>
		public virtual NSViewController ContentViewController
		{
			get => contentViewController;
			set
			{
				contentViewController = value;
				ContentView = value?.View;
				if (string.IsNullOrEmpty(Title) && value?.Title != null)
					Title = value.Title;
			}
		}

		public bool IsVisible { get; private set; }

		public bool IsKeyWindow => NSApplication.SharedApplication?.KeyWindow == this;

		public NSResponder FirstResponder { get; private set; }

		public virtual bool MakeFirstResponder(NSResponder aResponder)
		{
			FirstResponder = aResponder;
			return true;
		}

		public void MakeKeyAndOrderFront(NSObject sender)
		{
			Show();
			if (NSApplication.SharedApplication != null)
				NSApplication.SharedApplication.KeyWindow = this;
		}

		public void OrderFront(NSObject sender) => Show();

		/// <summary>Hides the window without closing it.</summary>
		public void OrderOut(NSObject sender) => Hide();

		/// <summary>Shows the window: its content controllers hear ViewWillAppear, one line is written, then ViewDidAppear.</summary>
		internal void Show()
		{
			if (IsVisible)
				return;
			IsVisible = true;
			NSApplication.SharedApplication?.AddWindow(this);
			updating = true;
			try
			{
				var controllers = Appearing();
				foreach (var controller in controllers)
					controller.ViewWillAppear();
				Display(ContentView);
				var shows = ContentViewController?.GetType().Name ?? ContentView.GetType().Name;
				Console.WriteLine(SheetParent == null ? $"window \"{Title}\" ({shows})" : $"sheet \"{Title}\" ({shows}) on \"{SheetParent.Title}\"");
				Appear(controllers);
			}
			finally
			{
				updating = false;
			}
			// The views that appearing controllers added meanwhile (a reloaded list's items).
			UpdateAppearance();
		}

		void Hide()
		{
			if (!IsVisible)
				return;
			var controllers = appeared.ToList();
			foreach (var controller in controllers)
				controller.ViewWillDisappear();
			IsVisible = false;
			NSApplication.SharedApplication?.RemoveWindow(this);
			Disappear(controllers);
		}

		readonly List<NSViewController> appeared = new List<NSViewController>();
		bool updating;

		List<NSViewController> Appearing() => InWindow().Where(c => !c.Appeared).ToList();

		/// <summary>The controllers whose views are in the window, parents first: the content controller and its
		/// descendants, then the items of the collection views shown (an item is a view controller too).</summary>
		List<NSViewController> InWindow()
		{
			var controllers = ContentViewController?.InWindow(this).ToList() ?? new List<NSViewController>();
			var views = new Queue<NSView>(new[] { ContentView });
			while (views.Count > 0)
			{
				var view = views.Dequeue();
				if (view is NSCollectionView collection)
					controllers.AddRange(collection.Items.Where(i => i.View.Window == this).SelectMany(i => i.InWindow(this)));
				foreach (var subview in view.Subviews)
					views.Enqueue(subview);
			}
			return controllers;
		}

		void Appear(List<NSViewController> controllers)
		{
			foreach (var controller in controllers)
			{
				controller.Appeared = true;
				appeared.Add(controller);
				controller.ViewDidAppear();
			}
		}

		void Disappear(List<NSViewController> controllers)
		{
			foreach (var controller in controllers)
			{
				controller.Appeared = false;
				appeared.Remove(controller);
				controller.ViewDidDisappear();
			}
		}

		/// <summary>The window displays its views (between ViewWillAppear and ViewDidAppear): a table or collection
		/// view shown for the first time asks its data source for its rows or items, as AppKit's do when first drawn.</summary>
		static void Display(NSView view)
		{
			(view as NSTableView)?.Display();
			(view as NSCollectionView)?.Display();
			foreach (var subview in view.Subviews)
				Display(subview);
		}

		/// <summary>The views of a shown window changed (a subview added or removed): the controllers whose
		/// views came into it appear, those whose views left it disappear.</summary>
		internal void UpdateAppearance()
		{
			if (!IsVisible || updating)
				return;
			updating = true;
			try
			{
				// Appearing controllers may add views (a reloaded list's items): again until none come or leave.
				for (var changed = true; changed;)
				{
					var inWindow = InWindow();
					var leaving = appeared.Where(c => !inWindow.Contains(c)).ToList();
					foreach (var controller in leaving)
						controller.ViewWillDisappear();
					Disappear(leaving);
					var coming = Appearing();
					foreach (var controller in coming)
						controller.ViewWillAppear();
					if (coming.Count > 0)
						Display(ContentView);
					Appear(coming);
					changed = leaving.Count + coming.Count > 0;
				}
			}
			finally
			{
				updating = false;
			}
		}

		/// <summary>Closes the window (and its sheet); the last window of a document closes the document.</summary>
		public virtual void Close()
		{
			if (closing)
				return;
			closing = true;
			try
			{
				AttachedSheet?.Close();
				SheetParent?.EndSheet(this);
				Selectors.Invoke(WeakDelegate, "windowWillClose:", null, NSNotification.FromName("NSWindowWillCloseNotification", this));
				Hide();
				WindowController?.WindowClosed();
			}
			finally
			{
				closing = false;
			}
		}

		/// <summary>Closes the window unless its delegate's windowShouldClose: refuses.</summary>
		[Export("performClose:")]
		public void PerformClose(NSObject sender)
		{
			if ((bool)Selectors.Invoke(WeakDelegate, "windowShouldClose:", true, this))
				Close();
		}

		// Sheets

		public NSWindow AttachedSheet { get; private set; }

		public NSWindow SheetParent { get; private set; }

		public bool IsSheet => SheetParent != null;

		/// <summary>Shows <paramref name="sheetWindow"/> as this window's sheet; EndSheet hands its code to the handler.</summary>
		public void BeginSheet(NSWindow sheetWindow, Action<nint> completionHandler)
		{
			AttachedSheet = sheetWindow;
			sheetWindow.SheetParent = this;
			sheetWindow.sheetHandler = completionHandler;
			sheetWindow.Show();
		}

		public void EndSheet(NSWindow sheetWindow) => EndSheet(sheetWindow, NSModalResponse.Stop);

		/// <summary>Ends the sheet: it is hidden, and its completion handler gets the code.</summary>
		public void EndSheet(NSWindow sheetWindow, NSModalResponse returnCode)
		{
			if (sheetWindow == null || sheetWindow.SheetParent != this)
				return;
			sheetWindow.Hide();
			AttachedSheet = null;
			sheetWindow.SheetParent = null;
			var handler = sheetWindow.sheetHandler;
			sheetWindow.sheetHandler = null;
			var presented = sheetWindow.ContentViewController;
			if (presented?.PresentingViewController != null)
				presented.PresentingViewController.DismissViewController(presented);
			handler?.Invoke((nint)(long)returnCode);
		}
	}

	[Flags]
	public enum NSWindowStyle
	{
		Borderless = 0,
		Titled = 1 << 0,
		Closable = 1 << 1,
		Miniaturizable = 1 << 2,
		Resizable = 1 << 3,
	}

	public enum NSBackingStore
	{
		Retained = 0,
		Nonretained = 1,
		Buffered = 2,
	}

	/// <summary>All of the protocol's methods are optional; the window asks for them by selector
	/// (windowShouldClose:, windowWillClose:).</summary>
	public interface INSWindowDelegate
	{
	}
}
