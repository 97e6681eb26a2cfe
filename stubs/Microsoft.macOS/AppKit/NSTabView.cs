// Stand-in for Apple's AppKit, which no registry here serves: NSTabView, NSTabViewItem, INSTabViewDelegate.
// Only the members the Mac front end calls. The tab view keeps its items and selection, shows the
// selected item's view as its subview, and tells its delegate through the exported selectors.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSTabView : NSView
	{
		public NSTabView() { }
		public NSTabView(IntPtr handle) : base(handle) { }
		protected NSTabView(NSObjectFlag t) : base(t) { }
		public NSTabView(NSCoder coder) : base(coder) { }
		public NSTabView(CGRect frameRect) : base(frameRect) { }

		readonly List<NSTabViewItem> items = new List<NSTabViewItem>();

		public NSTabViewItem[] Items => items.ToArray();
		public nint Count => items.Count;
		public NSTabViewItem Selected { get; private set; }

		public NSObject WeakDelegate { get; set; }

		public INSTabViewDelegate Delegate
		{
			get => WeakDelegate as INSTabViewDelegate;
			set => WeakDelegate = value as NSObject;
		}

		public NSTabViewItem Item(nint index) => items[(int)index];

		public void Add(NSTabViewItem tabViewItem) => Insert(tabViewItem, items.Count);

		/// <summary>Inserts the item; the first item of an empty tab view becomes the selected one.</summary>
		public void Insert(NSTabViewItem tabViewItem, nint index)
		{
			tabViewItem.TabView?.Remove(tabViewItem);
			items.Insert((int)index, tabViewItem);
			tabViewItem.TabView = this;
			Selectors.Invoke(WeakDelegate, "tabViewDidChangeNumberOfTabViewItems:", null, this);
			if (Selected == null)
				Select(tabViewItem);
		}

		/// <summary>Removes the item; when it was selected, the first item left is selected.</summary>
		public void Remove(NSTabViewItem tabViewItem)
		{
			if (!items.Remove(tabViewItem))
				return;
			tabViewItem.TabView = null;
			if (Selected == tabViewItem)
			{
				tabViewItem.View?.RemoveFromSuperview();
				Selected = null;
				if (items.Count > 0)
					Select(items[0]);
			}
			Selectors.Invoke(WeakDelegate, "tabViewDidChangeNumberOfTabViewItems:", null, this);
		}

		public void SelectAt(nint index) => Select(items[(int)index]);

		/// <summary>Selects the item as a click on its tab does: the delegate may refuse, is told before and after,
		/// and the item's view (its view controller's view) replaces the previous one.</summary>
		public void Select(NSTabViewItem tabViewItem)
		{
			if (tabViewItem == Selected || !items.Contains(tabViewItem))
				return;
			if (!(bool)Selectors.Invoke(WeakDelegate, "tabView:shouldSelectTabViewItem:", true, this, tabViewItem))
				return;
			Selectors.Invoke(WeakDelegate, "tabView:willSelectTabViewItem:", null, this, tabViewItem);
			Selected?.View?.RemoveFromSuperview();
			Selected = tabViewItem;
			var view = tabViewItem.View;
			if (view != null)
			{
				view.Frame = Bounds;
				AddSubview(view);
			}
			Selectors.Invoke(WeakDelegate, "tabView:didSelectTabViewItem:", null, this, tabViewItem);
		}
	}

	public partial class NSTabViewItem : NSObject
	{
		public NSTabViewItem() { }
		public NSTabViewItem(IntPtr handle) : base(handle) { }
		protected NSTabViewItem(NSObjectFlag t) : base(t) { }
		public NSTabViewItem(NSCoder coder) : base(coder) { }

		NSView view;

		public NSTabView TabView { get; internal set; }
		public virtual NSObject Identifier { get; set; }
		public virtual string Label { get; set; } = string.Empty;
		public virtual NSViewController ViewController { get; set; }

		/// <summary>The view shown when the item is selected: the one set, else its view controller's view.</summary>
		public virtual NSView View
		{
			get => view ?? ViewController?.View;
			set => view = value;
		}
	}

	public interface INSTabViewDelegate
	{
	}
}
