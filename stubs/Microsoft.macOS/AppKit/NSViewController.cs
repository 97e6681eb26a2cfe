// Stand-in for Apple's AppKit, which no registry here serves: NSViewController.
// Only the members the Mac front end calls. The view loads on first use: the scene's view (or a
// plain NSView), the outlets the scene connects, the others filled with new views of their declared type, the embedded child
// controllers, then ViewDidLoad. A controller whose view is in a window hears
// ViewWillAppear/ViewDidAppear when the window shows and ViewWillDisappear/ViewDidDisappear when
// it closes; presenting shows the presented controller in a sheet or a window of its own.

using System.Xml.Linq;
using CoreGraphics;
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

		NSView view;
		readonly List<NSViewController> children = new List<NSViewController>();
		readonly List<NSViewController> presented = new List<NSViewController>();

		/// <summary>The scene this controller was made from (null for a controller made in code).</summary>
		internal XElement Scene { get; set; }

		public NSStoryboard Storyboard { get; internal set; }

		public virtual string Title { get; set; }

		public virtual NSObject RepresentedObject { get; set; }

		public virtual CGSize PreferredContentSize { get; set; }

		public virtual NSView View
		{
			get
			{
				if (view == null)
				{
					LoadView();
					Storyboard?.Embed(this, sceneViews);
					ViewDidLoad();
				}
				return view;
			}
			set => view = value;
		}

		public bool IsViewLoaded => view != null;

		readonly Dictionary<XElement, NSView> sceneViews = new Dictionary<XElement, NSView>();

		/// <summary>Makes the view of the scene (for a controller made in code, the scene of the nib named after its
		/// class), connects the outlets the scene lists and fills the others into it.</summary>
		public virtual void LoadView()
		{
			Scene ??= NSStoryboard.NibScene(GetType());
			view = NSStoryboard.MakeView(Scene, sceneViews);
			NSStoryboard.ConnectOutlets(this, Scene, sceneViews);
			NibLoader.FillOutlets(this, view);
		}

		public NSViewController ParentViewController { get; private set; }

		public NSViewController[] ChildViewControllers => children.ToArray();

		public virtual void AddChildViewController(NSViewController childViewController) => InsertChildViewController(childViewController, children.Count);

		public virtual void InsertChildViewController(NSViewController childViewController, nint index)
		{
			childViewController.RemoveFromParentViewController();
			children.Insert((int)index, childViewController);
			childViewController.ParentViewController = this;
		}

		public virtual void RemoveChildViewController(nint index)
		{
			var child = children[(int)index];
			children.RemoveAt((int)index);
			child.ParentViewController = null;
		}

		public virtual void RemoveFromParentViewController()
		{
			var index = ParentViewController?.children.IndexOf(this) ?? -1;
			if (index >= 0)
				ParentViewController.RemoveChildViewController(index);
		}

		public virtual void PerformSegue(string identifier, NSObject sender)
		{
			NSStoryboard.PerformSegue(this, Scene, Storyboard, identifier, sender);
		}

		// Presenting

		public NSViewController PresentingViewController { get; private set; }

		public NSViewController[] PresentedViewControllers => presented.ToArray();

		/// <summary>Shows the controller in a sheet on this controller's window (or in a window of its own when
		/// this one is not in a window).</summary>
		public virtual void PresentViewControllerAsSheet(NSViewController viewController)
		{
			Present(viewController);
			var parent = View.Window;
			var sheet = new NSWindow { ContentViewController = viewController };
			if (parent == null)
				sheet.MakeKeyAndOrderFront(this);
			else
				parent.BeginSheet(sheet, null);
		}

		/// <summary>Shows the controller in a modal window (nothing waits for it here).</summary>
		public virtual void PresentViewControllerAsModalWindow(NSViewController viewController)
		{
			Present(viewController);
			var window = new NSWindow { ContentViewController = viewController };
			window.MakeKeyAndOrderFront(this);
		}

		void Present(NSViewController viewController)
		{
			presented.Add(viewController);
			viewController.PresentingViewController = this;
		}

		/// <summary>Closes the sheet or window that shows a controller this one presented.</summary>
		public virtual void DismissViewController(NSViewController viewController)
		{
			if (!presented.Remove(viewController))
				return;
			viewController.PresentingViewController = null;
			var window = viewController.View.Window;
			if (window?.SheetParent != null)
				window.SheetParent.EndSheet(window);
			else
				window?.Close();
		}

		/// <summary>Dismisses this controller when it was presented, else closes its window.</summary>
		public virtual void DismissController(NSObject sender)
		{
			if (PresentingViewController != null)
				PresentingViewController.DismissViewController(this);
			else
				View.Window?.Close();
		}

		/// <summary>Shows the controller in a window of its own.</summary>
		internal static void ShowInWindow(NSViewController viewController)
		{
			var window = new NSWindow { ContentViewController = viewController };
			window.MakeKeyAndOrderFront(null);
		}

		// Appearance, for this controller and its children in the window

		internal bool Appeared { get; set; }

		/// <summary>This controller and its descendants whose views are in <paramref name="window"/>, parents first.</summary>
		internal IEnumerable<NSViewController> InWindow(NSWindow window)
		{
			yield return this;
			foreach (var child in children.ToList())
			{
				if (child.IsViewLoaded && child.View.Window == window)
				{
					foreach (var inner in child.InWindow(window))
						yield return inner;
				}
			}
		}
	}
}
