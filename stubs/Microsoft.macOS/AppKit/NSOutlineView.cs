// Stand-in for Apple's AppKit, which no registry here serves: NSOutlineView, NSOutlineViewDataSource, NSOutlineViewDelegate, INSOutlineViewDataSource, INSOutlineViewDelegate.
// Only the members the Mac front end calls. The outline view keeps the tree of items its data source
// gave (outlineView:numberOfChildrenOfItem:, outlineView:child:ofItem:, outlineView:isItemExpandable:);
// its rows are the items shown: the top items and the children of expanded items.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSOutlineView : NSTableView
	{
		public NSOutlineView() { }
		public NSOutlineView(IntPtr handle) : base(handle) { }
		protected NSOutlineView(NSObjectFlag t) : base(t) { }
		public NSOutlineView(NSCoder coder) : base(coder) { }
		public NSOutlineView(CGRect frameRect) : base(frameRect) { }

		sealed class Node
		{
			public NSObject Item;
			public List<Node> Children;
			public bool Expandable;
			public bool Expanded;
			public TableRow Row;
		}

		readonly Node root = new Node { Expandable = true, Expanded = true };
		List<Node> shown = new List<Node>();
		Dictionary<Node, int> rowOf = new Dictionary<Node, int>();

		public new INSOutlineViewDataSource DataSource
		{
			get => WeakDataSource as INSOutlineViewDataSource;
			set => WeakDataSource = (NSObject)value;
		}

		public new INSOutlineViewDelegate Delegate
		{
			get => WeakDelegate as INSOutlineViewDelegate;
			set => WeakDelegate = (NSObject)value;
		}

		/// <summary>Asks for the top items again (and the children of items still expanded) and makes the rows anew.</summary>
		public override void ReloadData()
		{
			displayed = true;
			foreach (var node in shown)
				node.Row = Drop(node);
			LoadChildren(root);
			Show();
		}

		/// <summary>Asks for the item's row again, and for its children when <paramref name="reloadChildren"/> (a null item is the top).</summary>
		public virtual void ReloadItem(NSObject item, bool reloadChildren)
		{
			var node = item == null ? root : Find(item);
			if (node == null)
				return;
			if (node != root)
			{
				node.Expandable = AskExpandable(node.Item);
				node.Row = Drop(node);
			}
			if ((reloadChildren || node == root) && node.Children != null)
			{
				foreach (var child in Below(node))
					child.Row = Drop(child);
				LoadChildren(node);
			}
			Show();
		}

		public virtual void ExpandItem(NSObject item) => ExpandItem(item, false);

		/// <summary>Shows the item's children (and theirs, when <paramref name="expandChildren"/>; a null item expands each top item)
		/// and tells the delegate (outlineViewItemDidExpand:).</summary>
		public virtual void ExpandItem(NSObject item, bool expandChildren)
		{
			var node = item == null ? root : Find(item);
			if (node == null)
				return;
			var expanded = new List<Node>();
			Expand(node, expandChildren, expanded);
			Show();
			foreach (var done in expanded)
				Protocol.Call<object>(WeakDelegate, "outlineViewItemDidExpand:", null, Protocol.Notification("NSOutlineViewItemDidExpandNotification", this, done.Item));
		}

		public virtual void CollapseItem(NSObject item) => CollapseItem(item, false);

		/// <summary>Hides the item's children (and collapses them too, when <paramref name="collapseChildren"/>; a null item collapses each top item)
		/// and tells the delegate (outlineViewItemDidCollapse:).</summary>
		public virtual void CollapseItem(NSObject item, bool collapseChildren)
		{
			var node = item == null ? root : Find(item);
			if (node == null)
				return;
			var collapsed = new List<Node>();
			Collapse(node, collapseChildren, collapsed);
			Show();
			foreach (var done in collapsed)
				Protocol.Call<object>(WeakDelegate, "outlineViewItemDidCollapse:", null, Protocol.Notification("NSOutlineViewItemDidCollapseNotification", this, done.Item));
		}

		public virtual bool IsItemExpanded(NSObject item) => Find(item)?.Expanded ?? false;

		public virtual NSObject ItemAtRow(nint row) => row >= 0 && row < shown.Count ? shown[(int)row].Item : null;

		public virtual nint RowForItem(NSObject item)
		{
			var node = Find(item);
			return node != null && rowOf.TryGetValue(node, out var row) ? row : -1;
		}

		void LoadChildren(Node node)
		{
			// Items that were expanded stay expanded when the data source gives them again.
			var old = node.Children == null ? new List<Node>() : Below(node).Where(n => n.Expanded).ToList();
			var count = Protocol.Call<nint>(WeakDataSource, "outlineView:numberOfChildrenOfItem:", 0, this, node.Item);
			node.Children = new List<Node>();
			for (nint i = 0; i < count; i++)
			{
				var item = Protocol.Call<NSObject>(WeakDataSource, "outlineView:child:ofItem:", null, this, i, node.Item);
				node.Children.Add(new Node { Item = item, Expandable = AskExpandable(item) });
			}
			foreach (var child in node.Children)
			{
				if (child.Expandable && old.Any(n => Same(n.Item, child.Item)))
				{
					child.Expanded = true;
					LoadChildren(child);
				}
			}
		}

		bool AskExpandable(NSObject item) => Protocol.Call(WeakDataSource, "outlineView:isItemExpandable:", false, this, item);

		void Expand(Node node, bool all, List<Node> expanded)
		{
			if (node != root && node.Expandable && !node.Expanded)
			{
				node.Expanded = true;
				expanded.Add(node);
			}
			if (node.Expanded && node.Children == null)
				LoadChildren(node);
			if ((all || node == root) && node.Children != null)
			{
				foreach (var child in node.Children)
					Expand(child, all, expanded);
			}
		}

		void Collapse(Node node, bool all, List<Node> collapsed)
		{
			if ((all || node == root) && node.Children != null)
			{
				foreach (var child in node.Children)
					Collapse(child, all, collapsed);
			}
			if (node != root && node.Expanded)
			{
				node.Expanded = false;
				collapsed.Add(node);
			}
		}

		/// <summary>Every loaded node under <paramref name="node"/>, depth first.</summary>
		static IEnumerable<Node> Below(Node node)
		{
			foreach (var child in node.Children ?? Enumerable.Empty<Node>())
			{
				yield return child;
				foreach (var deeper in Below(child))
					yield return deeper;
			}
		}

		static IEnumerable<Node> Visible(Node node)
		{
			foreach (var child in node.Children ?? Enumerable.Empty<Node>())
			{
				yield return child;
				if (child.Expanded)
				{
					foreach (var deeper in Visible(child))
						yield return deeper;
				}
			}
		}

		static bool Same(NSObject a, NSObject b) => ReferenceEquals(a, b) || (a != null && a.Equals(b));

		Node Find(NSObject item) => item == null ? null : Below(root).FirstOrDefault(n => Same(n.Item, item));

		TableRow Drop(Node node)
		{
			if (node.Row != null)
				DropRow(node.Row, rowOf.TryGetValue(node, out var index) ? index : -1);
			return null;
		}

		/// <summary>Makes the rows the shown items are now: rows of hidden items go (the delegate hears of
		/// each), new items get their views, and the selected items stay selected where still shown.</summary>
		void Show()
		{
			var next = Visible(root).ToList();
			var selectedItems = SelectedRows.Select(r => ItemAtRow((nint)r)).ToList();
			foreach (var node in shown.Except(next))
				node.Row = Drop(node);
			shown = next;
			rowOf = new Dictionary<Node, int>();
			for (int i = 0; i < shown.Count; i++)
				rowOf[shown[i]] = i;
			rows.Clear();
			rows.AddRange(shown.Select(n => n.Row));
			for (int i = 0; i < shown.Count; i++)
			{
				if (shown[i].Row == null)
					rows[i] = shown[i].Row = MakeRow(i);
			}
			Tile();
			var stay = selectedItems.Select(item => (nint)shown.FindIndex(n => Same(n.Item, item))).Where(r => r >= 0).ToList();
			SetSelectedRows(stay, stay.Count < selectedItems.Count);
		}

		internal override NSView AskView(NSTableColumn column, nint row) => Protocol.Call<NSView>(WeakDelegate, "outlineView:viewForTableColumn:item:", null, this, column, ItemAtRow(row));
		internal override bool AskIsGroup(nint row) => Protocol.Call(WeakDelegate, "outlineView:isGroupItem:", false, this, ItemAtRow(row));
		internal override nfloat AskHeight(nint row) => Protocol.Call<nfloat>(WeakDelegate, "outlineView:heightOfRowByItem:", 17, this, ItemAtRow(row));
		internal override bool AskShouldSelect(nint row) => Protocol.Call(WeakDelegate, "outlineView:shouldSelectItem:", true, this, ItemAtRow(row));
		internal override bool AskSelectionShouldChange() => Protocol.Call(WeakDelegate, "selectionShouldChangeInOutlineView:", true, this);
		internal override void SelectionDidChange() => Protocol.Call<object>(WeakDelegate, "outlineViewSelectionDidChange:", null, Protocol.Notification("NSOutlineViewSelectionDidChangeNotification", this));
		internal override void TellRowViewRemoved(NSTableRowView rowView, nint row) => Protocol.Call<object>(WeakDelegate, "outlineView:didRemoveRowView:forRow:", null, this, rowView, row);
	}

	public partial class NSOutlineViewDataSource : NSObject, INSOutlineViewDataSource
	{
		public NSOutlineViewDataSource() { }
		public NSOutlineViewDataSource(IntPtr handle) : base(handle) { }
		protected NSOutlineViewDataSource(NSObjectFlag t) : base(t) { }
		public NSOutlineViewDataSource(NSCoder coder) : base(coder) { }
	}

	public partial class NSOutlineViewDelegate : NSObject, INSOutlineViewDelegate
	{
		public NSOutlineViewDelegate() { }
		public NSOutlineViewDelegate(IntPtr handle) : base(handle) { }
		protected NSOutlineViewDelegate(NSObjectFlag t) : base(t) { }
		public NSOutlineViewDelegate(NSCoder coder) : base(coder) { }
	}

	/// <summary>All of the protocol's methods are optional: a class exports those it has.</summary>
	public interface INSOutlineViewDataSource
	{
	}

	/// <summary>All of the protocol's methods are optional: a class exports those it has.</summary>
	public interface INSOutlineViewDelegate
	{
	}
}
