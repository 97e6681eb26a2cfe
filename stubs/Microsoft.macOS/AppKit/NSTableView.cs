// Stand-in for Apple's AppKit, which no registry here serves: NSTableView, NSTableColumn, NSTableViewDropOperation, NSTableViewSelectionHighlightStyle.
// Only the members the Mac front end calls. The table asks its data source and delegate through the
// selectors their methods export; ReloadData builds every row's views (there is no scrolling window
// here) and keeps them; selecting rows tells the delegate (tableViewSelectionDidChange:).

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSTableView : NSControl
	{
		public NSTableView() { }
		public NSTableView(IntPtr handle) : base(handle) { }
		protected NSTableView(NSObjectFlag t) : base(t) { }
		public NSTableView(NSCoder coder) : base(coder) { }
		public NSTableView(CGRect frameRect) : base(frameRect) { }

		// A new table has one column; a storyboard's table has the columns it lists (SetColumns).
		readonly List<NSTableColumn> columns = new List<NSTableColumn> { new NSTableColumn() };
		internal readonly List<TableRow> rows = new List<TableRow>();
		readonly SortedSet<nint> selected = new SortedSet<nint>();
		nint selectedRow = -1;
		NSSortDescriptor[] sortDescriptors = new NSSortDescriptor[0];

		/// <summary>The views of one row: its row view and a cell view per column (one for a group row).</summary>
		internal sealed class TableRow
		{
			public NSTableRowView View;
			public NSView[] Cells;
			public bool Group;
			public nfloat Height;
		}

		NSObject dataSource;

		/// <summary>A new data source is asked for the rows when the table is next displayed.</summary>
		public virtual NSObject WeakDataSource
		{
			get => dataSource;
			set
			{
				dataSource = value;
				displayed = false;
			}
		}
		public virtual NSObject WeakDelegate { get; set; }

		public INSTableViewDataSource DataSource
		{
			get => WeakDataSource as INSTableViewDataSource;
			set => WeakDataSource = (NSObject)value;
		}

		public INSTableViewDelegate Delegate
		{
			get => WeakDelegate as INSTableViewDelegate;
			set => WeakDelegate = (NSObject)value;
		}

		/// <summary>One object that is both data source and delegate.</summary>
		public NSTableViewSource Source
		{
			get => WeakDataSource as NSTableViewSource;
			set
			{
				WeakDataSource = value;
				WeakDelegate = value;
			}
		}

		public virtual bool AllowsMultipleSelection { get; set; }
		public virtual bool AllowsEmptySelection { get; set; } = true;
		public virtual NSColor BackgroundColor { get; set; }
		public virtual NSTableViewSelectionHighlightStyle SelectionHighlightStyle { get; set; }
		/// <summary>The row of the last click (ClickRow), -1 when none.</summary>
		public virtual nint ClickedRow { get; private set; } = -1;
		public event EventHandler DoubleClick;

		public virtual NSTableColumn[] TableColumns() => columns.ToArray();

		/// <summary>The columns a storyboard lists for the table, in place of a new table's one column.</summary>
		internal void SetColumns(IEnumerable<NSTableColumn> listed)
		{
			columns.Clear();
			columns.AddRange(listed);
		}

		public virtual nint RowCount => rows.Count;

		public virtual NSSortDescriptor[] SortDescriptors
		{
			get => sortDescriptors;
			set
			{
				var old = sortDescriptors;
				sortDescriptors = value ?? new NSSortDescriptor[0];
				Protocol.Call<object>(WeakDataSource, "tableView:sortDescriptorsDidChange:", null, this, old);
			}
		}

		/// <summary>Asks the data source for the rows again and makes every row's views anew.</summary>
		public virtual void ReloadData()
		{
			displayed = true;
			DropRows();
			var count = AskRowCount();
			for (nint row = 0; row < count; row++)
				rows.Add(null);
			for (int row = 0; row < rows.Count; row++)
				rows[row] = MakeRow(row);
			Tile();
			KeepSelection(s => s < rows.Count);
		}

		/// <summary>Whether the table asked its data source already (it does not again when first displayed, unless
		/// the data source changed).</summary>
		internal bool displayed;

		/// <summary>The table's first display (its window shows it): it asks its data source for the rows.</summary>
		internal void Display()
		{
			if (!displayed)
				ReloadData();
		}

		/// <summary>Makes the views of the given rows and columns anew.</summary>
		public virtual void ReloadData(NSIndexSet rowIndexes, NSIndexSet columnIndexes)
		{
			foreach (var index in rowIndexes)
			{
				var row = (int)index;
				if (row < 0 || row >= rows.Count || rows[row] == null || rows[row].Group)
					continue;
				foreach (var c in columnIndexes)
				{
					var column = (int)c;
					if (column >= columns.Count)
						continue;
					rows[row].Cells[column]?.RemoveFromSuperview();
					rows[row].Cells[column] = AskView(columns[column], row);
					if (rows[row].Cells[column] != null)
						rows[row].View.AddSubview(rows[row].Cells[column]);
				}
			}
		}

		/// <summary>The cell view of a column in a row (null for a row or column not there).</summary>
		public virtual NSView GetView(nint column, nint row, bool makeIfNecessary)
		{
			var cells = row >= 0 && row < rows.Count ? rows[(int)row]?.Cells : null;
			return cells != null && column >= 0 && column < cells.Length ? cells[(int)column] : null;
		}

		/// <summary>The row that holds a view (a cell or a view inside one), or -1.</summary>
		public virtual nint RowForView(NSView view)
		{
			while (view != null && !(view is NSTableRowView))
				view = view.Superview;
			return view == null ? -1 : rows.FindIndex(r => r?.View == view);
		}

		/// <summary>The cell prototypes that the table's storyboard element lists (identifier, class name).</summary>
		internal readonly Dictionary<string, string> Prototypes = new Dictionary<string, string>();

		/// <summary>Makes a new view of the class of the table's own prototype under the identifier, else the one
		/// a storyboard registered (or the class of that name), with the prototype's subviews and its outlets filled, then woken (AwakeFromNib) as a
		/// prototype loaded from its nib; null when there is none.</summary>
		public virtual NSView MakeView(string identifier, NSObject owner)
		{
			var type = Prototypes.TryGetValue(identifier ?? "", out var name) ? NibLoader.FindClass(name) : NibLoader.FindPrototype(identifier);
			if (type == null || !typeof(NSView).IsAssignableFrom(type))
				return null;
			var view = (NSView)NibLoader.Create(type);
			view.Identifier = identifier;
			NSStoryboard.AddPrototypeSubviews(identifier, view);
			NibLoader.FillOutlets(view, view);
			view.AwakeFromNib();
			return view;
		}

		/// <summary>The row at a point of the table (rows stand one under the other, the first at the top), or -1.</summary>
		public virtual nint GetRow(CGPoint point)
		{
			for (int row = 0; row < rows.Count; row++)
			{
				if (rows[row] != null && rows[row].View.Frame.Contains(point))
					return row;
			}
			return -1;
		}

		/// <summary>Places the row views one under the other, each as high as the delegate said, and makes the
		/// table as high as its rows and at least as wide as its columns.</summary>
		internal void Tile()
		{
			nfloat width = 0, y = 0;
			foreach (var column in columns)
				width += column.Width;
			if (Frame.Width > width)
				width = Frame.Width;
			foreach (var row in rows.Where(r => r != null))
			{
				row.View.Frame = new CGRect(0, y, width, row.Height);
				y += row.Height;
			}
			Frame = new CGRect(Frame.X, Frame.Y, width, y);
		}

		public virtual void ScrollRowToVisible(nint row) { }

		public virtual void SetDraggingSourceOperationMask(NSDragOperation mask, bool isLocal) { }

		// Selection

		public virtual nint SelectedRow => selected.Count == 0 ? -1 : selectedRow;
		public virtual nint SelectedRowCount => selected.Count;
		public virtual NSIndexSet SelectedRows => new NSIndexSet(selected.Select(r => (nuint)r));

		public virtual void SelectRow(nint row, bool byExtendingSelection)
		{
			SelectRows(NSIndexSet.FromIndex(row), byExtendingSelection);
		}

		/// <summary>Selects the rows (added to the selection when extending) and tells the delegate when the selection changed.</summary>
		public virtual void SelectRows(NSIndexSet indexes, bool byExtendingSelection)
		{
			var wanted = indexes.Select(i => (nint)i).Where(i => i >= 0 && i < rows.Count).ToList();
			var next = new SortedSet<nint>(wanted);
			if (byExtendingSelection)
				next.UnionWith(selected);
			if (wanted.Count > 0)
				selectedRow = wanted[wanted.Count - 1];
			SetSelection(next);
		}

		/// <summary>The action: deselects every row when empty selection is allowed and the delegate agrees.</summary>
		public virtual void DeselectAll(NSObject sender)
		{
			if (!AllowsEmptySelection || selected.Count == 0 || !AskSelectionShouldChange())
				return;
			SetSelection(new SortedSet<nint>());
		}

		/// <summary>What a user's click on a row does (there are no mouse events here): the delegate may
		/// refuse the change, the row is selected, and a second click raises DoubleClick.</summary>
		public virtual void ClickRow(nint row, bool extendSelection = false, int clickCount = 1)
		{
			ClickedRow = row;
			if (row >= 0 && row < rows.Count && !selected.Contains(row) && AskSelectionShouldChange() && AskShouldSelect(row))
				SelectRow(row, extendSelection && AllowsMultipleSelection);
			if (clickCount == 2)
				DoubleClick?.Invoke(this, EventArgs.Empty);
		}

		void SetSelection(SortedSet<nint> next, bool tell = true)
		{
			if (next.SetEquals(selected))
				return;
			selected.Clear();
			selected.UnionWith(next);
			if (selected.Count > 0 && !selected.Contains(selectedRow))
				selectedRow = selected.Max;
			foreach (var pair in rows.Select((r, i) => (r, i)))
			{
				if (pair.r?.View != null)
					pair.r.View.Selected = selected.Contains(pair.i);
			}
			if (tell)
				SelectionDidChange();
		}

		/// <summary>Keeps the selected rows that <paramref name="keep"/> accepts; tells the delegate when any went.</summary>
		internal void KeepSelection(Func<nint, bool> keep)
		{
			SetSelection(new SortedSet<nint>(selected.Where(keep)));
		}

		internal void SetSelectedRows(IEnumerable<nint> next, bool tell)
		{
			SetSelection(new SortedSet<nint>(next), tell);
		}

		// Rows

		internal TableRow MakeRow(int row)
		{
			var made = new TableRow { View = new NSTableRowView(), Group = AskIsGroup(row) };
			made.Cells = made.Group ? new[] { AskView(null, row) } : columns.Select(c => AskView(c, row)).ToArray();
			made.Height = AskHeight(row);
			made.View.Selected = selected.Contains(row);
			foreach (var cell in made.Cells)
			{
				if (cell != null)
					made.View.AddSubview(cell);
			}
			AddSubview(made.View);
			return made;
		}

		internal void DropRow(TableRow row, nint index)
		{
			if (row == null)
				return;
			row.View.RemoveFromSuperview();
			TellRowViewRemoved(row.View, index);
		}

		void DropRows()
		{
			var old = rows.ToArray();
			rows.Clear();
			for (int i = 0; i < old.Length; i++)
				DropRow(old[i], i);
		}

		// What the outline view asks in its own words.

		internal virtual nint AskRowCount() => Protocol.Call<nint>(WeakDataSource, "numberOfRowsInTableView:", 0, this);
		internal virtual NSView AskView(NSTableColumn column, nint row) => Protocol.Call<NSView>(WeakDelegate, "tableView:viewForTableColumn:row:", null, this, column, row);
		internal virtual bool AskIsGroup(nint row) => Protocol.Call(WeakDelegate, "tableView:isGroupRow:", false, this, row);
		internal virtual nfloat AskHeight(nint row) => Protocol.Call<nfloat>(WeakDelegate, "tableView:heightOfRow:", 17, this, row);
		internal virtual bool AskShouldSelect(nint row) => Protocol.Call(WeakDelegate, "tableView:shouldSelectRow:", true, this, row);
		internal virtual bool AskSelectionShouldChange() => Protocol.Call(WeakDelegate, "selectionShouldChangeInTableView:", true, this);
		internal virtual void SelectionDidChange() => Protocol.Call<object>(WeakDelegate, "tableViewSelectionDidChange:", null, Protocol.Notification("NSTableViewSelectionDidChangeNotification", this));
		internal virtual void TellRowViewRemoved(NSTableRowView rowView, nint row) => Protocol.Call<object>(WeakDelegate, "tableView:didRemoveRowView:forRow:", null, this, rowView, row);
	}

	public partial class NSTableColumn : NSObject
	{
		public NSTableColumn() { }
		public NSTableColumn(IntPtr handle) : base(handle) { }
		protected NSTableColumn(NSObjectFlag t) : base(t) { }
		public NSTableColumn(NSCoder coder) : base(coder) { }

		public virtual string Identifier { get; set; } = "";
		public virtual string Title { get; set; } = "";
		public virtual nfloat Width { get; set; } = 100;
	}

	public enum NSTableViewDropOperation
	{
		On = 0,
		Above = 1,
	}

	public enum NSTableViewSelectionHighlightStyle
	{
		None = -1,
		Regular = 0,
		SourceList = 1,
	}
}
