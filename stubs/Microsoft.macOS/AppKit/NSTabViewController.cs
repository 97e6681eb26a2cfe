// Stand-in for Apple's AppKit, which no registry here serves: NSTabViewController.
// Only the members the Mac front end calls. Its view is its tab view; each tab item's view
// controller is its child, and the selected item's view is shown in the tab view.

using Foundation;

namespace AppKit
{
	public partial class NSTabViewController : NSViewController
	{
		public NSTabViewController() { }
		public NSTabViewController(IntPtr handle) : base(handle) { }
		protected NSTabViewController(NSObjectFlag t) : base(t) { }
		public NSTabViewController(NSCoder coder) : base(coder) { }

		NSTabView tabView;

		public virtual NSTabView TabView
		{
			get
			{
				if (tabView == null)
				{
					tabView = new NSTabView();
					tabView.WeakDelegate = this;
				}
				return tabView;
			}
			set => tabView = value;
		}

		public override void LoadView()
		{
			View = TabView;
			NibLoader.FillOutlets(this, TabView);
		}

		public virtual NSTabViewItem[] TabViewItems => TabView.Items;

		public virtual nint SelectedTabViewItemIndex
		{
			get => Array.IndexOf(TabView.Items, TabView.Selected);
			set => TabView.SelectAt(value);
		}

		public virtual void AddTabViewItem(NSTabViewItem tabViewItem) => InsertTabViewItem(tabViewItem, TabView.Count);

		/// <summary>Adds the item; its view controller becomes a child, whose view the item shows.</summary>
		public virtual void InsertTabViewItem(NSTabViewItem tabViewItem, nint index)
		{
			if (tabViewItem.ViewController != null)
			{
				AddChildViewController(tabViewItem.ViewController);
				tabViewItem.View ??= tabViewItem.ViewController.View;
			}
			TabView.Insert(tabViewItem, index);
		}

		public virtual void RemoveTabViewItem(NSTabViewItem tabViewItem)
		{
			TabView.Remove(tabViewItem);
			tabViewItem.ViewController?.RemoveFromParentViewController();
		}

		[Export("tabView:shouldSelectTabViewItem:")]
		public virtual bool ShouldSelectTabViewItem(NSTabView tabView, NSTabViewItem item) => true;

		[Export("tabView:willSelectTabViewItem:")]
		public virtual void WillSelect(NSTabView tabView, NSTabViewItem item) { }

		[Export("tabView:didSelectTabViewItem:")]
		public virtual void DidSelect(NSTabView tabView, NSTabViewItem item) { }
	}
}
