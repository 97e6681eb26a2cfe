// Stand-in for Apple's AppKit, which no registry here serves: NSCollectionView, NSCollectionViewDropOperation, NSCollectionViewScrollPosition.
// Only the members the Mac front end calls. The collection view asks its data source for the sections,
// the items' counts and the items (collectionView:numberOfItemsInSection:,
// collectionView:itemForRepresentedObjectAtIndexPath:) and keeps every item (there is no scrolling window here).

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSCollectionView : NSView
	{
		public NSCollectionView() { }
		public NSCollectionView(IntPtr handle) : base(handle) { }
		protected NSCollectionView(NSObjectFlag t) : base(t) { }
		public NSCollectionView(NSCoder coder) : base(coder) { }
		public NSCollectionView(CGRect frameRect) : base(frameRect) { }

		// The items of each section, as the data source gave them.
		readonly List<List<NSCollectionViewItem>> sections = new List<List<NSCollectionViewItem>>();
		readonly List<NSIndexPath> selection = new List<NSIndexPath>();
		NSCollectionViewLayout layout;

		public virtual NSObject WeakDataSource { get; set; }
		public virtual NSObject WeakDelegate { get; set; }

		public INSCollectionViewDataSource DataSource
		{
			get => WeakDataSource as INSCollectionViewDataSource;
			set => WeakDataSource = (NSObject)value;
		}

		public INSCollectionViewDelegate Delegate
		{
			get => WeakDelegate as INSCollectionViewDelegate;
			set => WeakDelegate = (NSObject)value;
		}

		public virtual NSCollectionViewLayout CollectionViewLayout
		{
			get => layout;
			set
			{
				layout = value;
				if (value != null)
					value.CollectionView = this;
			}
		}

		public virtual bool Selectable { get; set; }
		public virtual bool AllowsMultipleSelection { get; set; }
		public virtual bool AllowsEmptySelection { get; set; } = true;

		/// <summary>The item made for the index path, or null.</summary>
		public virtual NSCollectionViewItem GetItem(NSIndexPath indexPath)
		{
			if (indexPath == null || indexPath.Section < 0 || indexPath.Section >= sections.Count)
				return null;
			var items = sections[(int)indexPath.Section];
			return indexPath.Item >= 0 && indexPath.Item < items.Count ? items[(int)indexPath.Item] : null;
		}

		/// <summary>The items made, in order.</summary>
		internal IEnumerable<NSCollectionViewItem> Items => sections.SelectMany(s => s).Where(i => i != null).ToList();

		internal nint SectionCount => sections.Count;
		internal nint ItemCount(nint section) => sections[(int)section].Count;

		bool loaded;

		/// <summary>The collection view's first display (its window shows it): one that never asked its data
		/// source for its items does so now.</summary>
		internal void Display()
		{
			if (!loaded)
				ReloadData();
		}

		/// <summary>Asks the data source for every section's items again; the selection keeps the paths still there.</summary>
		public virtual void ReloadData()
		{
			loaded = true;
			for (int s = 0; s < sections.Count; s++)
			{
				for (int i = 0; i < sections[s].Count; i++)
					Remove(sections[s][i], NSIndexPath.FromItemSection(i, s));
			}
			sections.Clear();
			var count = Protocol.Call<nint>(WeakDataSource, "numberOfSectionsInCollectionView:", 1, this);
			for (nint s = 0; s < count; s++)
			{
				var items = new List<NSCollectionViewItem>();
				sections.Add(items);
				var itemCount = Protocol.Call<nint>(WeakDataSource, "collectionView:numberOfItemsInSection:", 0, this, s);
				for (nint i = 0; i < itemCount; i++)
					items.Add(null);
			}
			for (int s = 0; s < sections.Count; s++)
			{
				for (int i = 0; i < sections[s].Count; i++)
					sections[s][i] = Add(NSIndexPath.FromItemSection(i, s));
			}
			selection.RemoveAll(p => GetItem(p) == null);
			MarkSelected();
			Place();
		}

		/// <summary>Asks the data source for the items at these index paths again.</summary>
		public virtual void ReloadItems(NSSet indexPaths)
		{
			foreach (var path in indexPaths.OfType<NSIndexPath>())
			{
				var old = GetItem(path);
				if (old == null)
					continue;
				Remove(old, path);
				sections[(int)path.Section][(int)path.Item] = Add(path);
			}
			MarkSelected();
			Place();
		}

		NSCollectionViewItem Add(NSIndexPath path)
		{
			var item = Protocol.Call<NSCollectionViewItem>(WeakDataSource, "collectionView:itemForRepresentedObjectAtIndexPath:", null, this, path);
			if (item == null)
				return null;
			item.CollectionView = this;
			AddSubview(item.View);
			Protocol.Call<object>(WeakDelegate, "collectionView:willDisplayItem:forRepresentedObjectAtIndexPath:", null, this, item, path);
			return item;
		}

		void Remove(NSCollectionViewItem item, NSIndexPath path)
		{
			if (item == null)
				return;
			item.View.RemoveFromSuperview();
			Protocol.Call<object>(WeakDelegate, "collectionView:didEndDisplayingItem:forRepresentedObjectAtIndexPath:", null, this, item, path);
		}

		/// <summary>Puts each item's view where the layout says; a shown window's new items appear.</summary>
		void Place()
		{
			Window?.UpdateAppearance();
			for (int s = 0; s < sections.Count; s++)
			{
				for (int i = 0; i < sections[s].Count; i++)
				{
					var attributes = sections[s][i] == null ? null : CollectionViewLayout?.GetLayoutAttributesForItem(NSIndexPath.FromItemSection(i, s));
					if (attributes != null)
						sections[s][i].View.Frame = attributes.Frame;
				}
			}
		}

		/// <summary>Makes a new item of the class a storyboard registered under the identifier (or the class of that name), its view loaded.</summary>
		public virtual NSCollectionViewItem MakeItem(string identifier, NSIndexPath indexPath)
		{
			var type = NibLoader.FindPrototype(identifier);
			if (type == null || !typeof(NSCollectionViewItem).IsAssignableFrom(type))
				return null;
			var item = (NSCollectionViewItem)NibLoader.Create(type);
			// Loads the item's view as a view controller's: outlets filled, then ViewDidLoad; the item is woken
			// (AwakeFromNib) as a prototype loaded from its nib.
			_ = item.View;
			item.AwakeFromNib();
			return item;
		}

		// Selection

		public virtual NSSet<NSIndexPath> SelectionIndexPaths
		{
			get => new NSSet<NSIndexPath>(selection.ToArray());
			set
			{
				selection.Clear();
				selection.AddRange(value?.OfType<NSIndexPath>() ?? Enumerable.Empty<NSIndexPath>());
				MarkSelected();
			}
		}

		/// <summary>Adds the items to the selection, as a program does: the delegate is not told.</summary>
		public virtual void SelectItems(NSSet indexPaths, NSCollectionViewScrollPosition scrollPosition)
		{
			foreach (var path in indexPaths.OfType<NSIndexPath>())
			{
				if (!selection.Contains(path))
					selection.Add(path);
			}
			MarkSelected();
		}

		/// <summary>What a user's click on an item does (there are no mouse events here): the delegate may
		/// narrow the change (collectionView:shouldSelectItemsAtIndexPaths:, ...shouldDeselect...), the
		/// selection changes and the delegate hears of it (collectionView:didSelectItemsAtIndexPaths:, ...didDeselect...).</summary>
		public virtual void ClickItem(NSIndexPath indexPath, bool extendSelection = false)
		{
			if (!Selectable || GetItem(indexPath) == null)
				return;
			var deselect = extendSelection && AllowsMultipleSelection ? new List<NSIndexPath>() : selection.Where(p => !p.Equals(indexPath)).ToList();
			if (deselect.Count > 0)
			{
				var allowed = Protocol.Call(WeakDelegate, "collectionView:shouldDeselectItemsAtIndexPaths:", new NSSet(deselect.ToArray()), this, new NSSet(deselect.ToArray()));
				deselect = allowed.OfType<NSIndexPath>().ToList();
			}
			var select = selection.Contains(indexPath) ? new List<NSIndexPath>() : new List<NSIndexPath> { indexPath };
			if (select.Count > 0)
			{
				var allowed = Protocol.Call(WeakDelegate, "collectionView:shouldSelectItemsAtIndexPaths:", new NSSet(select.ToArray()), this, new NSSet(select.ToArray()));
				select = allowed.OfType<NSIndexPath>().ToList();
			}
			if (!AllowsEmptySelection && select.Count == 0 && deselect.Count == selection.Count)
				deselect.Clear();
			selection.RemoveAll(deselect.Contains);
			selection.AddRange(select);
			MarkSelected();
			if (deselect.Count > 0)
				Protocol.Call<object>(WeakDelegate, "collectionView:didDeselectItemsAtIndexPaths:", null, this, new NSSet(deselect.ToArray()));
			if (select.Count > 0)
				Protocol.Call<object>(WeakDelegate, "collectionView:didSelectItemsAtIndexPaths:", null, this, new NSSet(select.ToArray()));
		}

		void MarkSelected()
		{
			for (int s = 0; s < sections.Count; s++)
			{
				for (int i = 0; i < sections[s].Count; i++)
				{
					var item = sections[s][i];
					var on = selection.Contains(NSIndexPath.FromItemSection(i, s));
					if (item != null && item.Selected != on)
						item.Selected = on;
				}
			}
		}

		public virtual void SetDraggingSource(NSDragOperation dragOperationMask, bool localDestination) { }
	}

	public enum NSCollectionViewDropOperation
	{
		On = 0,
		Before = 1,
	}

	[Flags]
	public enum NSCollectionViewScrollPosition
	{
		None = 0,
		Top = 1 << 0,
	}
}
