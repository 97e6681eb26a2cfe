// Stand-in for Apple's AppKit, which no registry here serves: NSTableViewDataSource, NSTableViewDelegate, NSTableViewSource, INSTableViewDataSource, INSTableViewDelegate.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSTableViewDataSource : NSObject
	{
		public NSTableViewDataSource() { }
		public NSTableViewDataSource(IntPtr handle) : base(handle) { }
		protected NSTableViewDataSource(NSObjectFlag t) : base(t) { }
		public NSTableViewDataSource(NSCoder coder) : base(coder) { }

		[Export("numberOfRowsInTableView:")]
		public virtual nint GetRowCount(NSTableView tableView) => 0;
		[Export("tableView:sortDescriptorsDidChange:")]
		public virtual void SortDescriptorsChanged(NSTableView tableView, NSSortDescriptor[] oldDescriptors) { }
		[Export("tableView:validateDrop:proposedRow:proposedDropOperation:")]
		public virtual NSDragOperation ValidateDrop(NSTableView tableView, NSDraggingInfo info, nint row, NSTableViewDropOperation dropOperation) => NSDragOperation.None;
		[Export("tableView:acceptDrop:row:dropOperation:")]
		public virtual bool AcceptDrop(NSTableView tableView, NSDraggingInfo info, nint row, NSTableViewDropOperation dropOperation) => false;
		[Export("tableView:writeRowsWithIndexes:toPasteboard:")]
		public virtual bool WriteRows(NSTableView tableView, NSIndexSet rowIndexes, NSPasteboard pboard) => false;
	}

	public partial class NSTableViewDelegate : NSObject
	{
		public NSTableViewDelegate() { }
		public NSTableViewDelegate(IntPtr handle) : base(handle) { }
		protected NSTableViewDelegate(NSObjectFlag t) : base(t) { }
		public NSTableViewDelegate(NSCoder coder) : base(coder) { }

		[Export("tableView:viewForTableColumn:row:")]
		public virtual NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row) => null;
		[Export("tableViewSelectionDidChange:")]
		public virtual void SelectionDidChange(NSNotification notification) { }
		[Export("tableView:shouldSelectRow:")]
		public virtual bool ShouldSelectRow(NSTableView tableView, nint row) => true;
		[Export("tableView:heightOfRow:")]
		public virtual nfloat GetRowHeight(NSTableView tableView, nint row) => 17;
		[Export("tableViewColumnDidResize:")]
		public virtual void ColumnDidResize(NSNotification notification) { }
		[Export("tableView:didRemoveRowView:forRow:")]
		public virtual void DidRemoveRowView(NSTableView tableView, NSTableRowView rowView, nint row) { }
	}

	public partial class NSTableViewSource : NSObject
	{
		public NSTableViewSource() { }
		public NSTableViewSource(IntPtr handle) : base(handle) { }
		protected NSTableViewSource(NSObjectFlag t) : base(t) { }
		public NSTableViewSource(NSCoder coder) : base(coder) { }

		[Export("numberOfRowsInTableView:")]
		public virtual nint GetRowCount(NSTableView tableView) => 0;
		[Export("tableView:sortDescriptorsDidChange:")]
		public virtual void SortDescriptorsChanged(NSTableView tableView, NSSortDescriptor[] oldDescriptors) { }
		[Export("tableView:validateDrop:proposedRow:proposedDropOperation:")]
		public virtual NSDragOperation ValidateDrop(NSTableView tableView, NSDraggingInfo info, nint row, NSTableViewDropOperation dropOperation) => NSDragOperation.None;
		[Export("tableView:acceptDrop:row:dropOperation:")]
		public virtual bool AcceptDrop(NSTableView tableView, NSDraggingInfo info, nint row, NSTableViewDropOperation dropOperation) => false;
		[Export("tableView:writeRowsWithIndexes:toPasteboard:")]
		public virtual bool WriteRows(NSTableView tableView, NSIndexSet rowIndexes, NSPasteboard pboard) => false;

		[Export("tableView:viewForTableColumn:row:")]
		public virtual NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row) => null;
		[Export("tableViewSelectionDidChange:")]
		public virtual void SelectionDidChange(NSNotification notification) { }
		[Export("tableView:shouldSelectRow:")]
		public virtual bool ShouldSelectRow(NSTableView tableView, nint row) => true;
		[Export("tableView:heightOfRow:")]
		public virtual nfloat GetRowHeight(NSTableView tableView, nint row) => 17;
		[Export("tableViewColumnDidResize:")]
		public virtual void ColumnDidResize(NSNotification notification) { }
		[Export("tableView:didRemoveRowView:forRow:")]
		public virtual void DidRemoveRowView(NSTableView tableView, NSTableRowView rowView, nint row) { }
	}

	public interface INSTableViewDataSource
	{
	}

	public interface INSTableViewDelegate
	{
	}
}
