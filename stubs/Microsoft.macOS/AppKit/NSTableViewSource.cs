// Stand-in for Apple's AppKit, which no registry here serves: NSTableViewDataSource, NSTableViewDelegate, NSTableViewSource, INSTableViewDataSource, INSTableViewDelegate.
// Only the members the Mac front end calls. In the .NET macOS bindings the protocols' methods are
// optional (the collection view's two data-source methods aside): a class that implements a protocol
// interface exports the methods it has itself, and the views call them by selector (Protocol.Call).

using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Foundation;

namespace AppKit
{
	public partial class NSTableViewDataSource : NSObject, INSTableViewDataSource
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

	public partial class NSTableViewDelegate : NSObject, INSTableViewDelegate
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

	public partial class NSTableViewSource : NSObject, INSTableViewDataSource, INSTableViewDelegate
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

	/// <summary>All of the protocol's methods are optional: a class exports those it has.</summary>
	public interface INSTableViewDataSource
	{
	}

	/// <summary>All of the protocol's methods are optional: a class exports those it has.</summary>
	public interface INSTableViewDelegate
	{
	}

	/// <summary>How the list views call their data source and delegate: the method exported under the
	/// selector (Foundation.Selectors), else the fallback; the method's own exception comes through.
	/// As with the bindings' registrar, a data-source or delegate base class's method that the
	/// project's class does not override is not there for the view (the fallback is AppKit's default).</summary>
	internal static class Protocol
	{
		// A class's methods do not change: each class is searched once for each selector.
		static readonly ConcurrentDictionary<(Type, string), MethodInfo> found = new ConcurrentDictionary<(Type, string), MethodInfo>();

		static MethodInfo Find(NSObject target, string selector)
		{
			if (target == null)
				return null;
			return found.GetOrAdd((target.GetType(), selector), _ =>
			{
				var method = Selectors.Find(target, selector);
				return method == null || method.DeclaringType.Assembly == typeof(Protocol).Assembly ? null : method;
			});
		}

		public static T Call<T>(NSObject target, string selector, T fallback, params object[] args)
		{
			var method = Find(target, selector);
			if (method == null)
				return fallback;
			object result;
			try
			{
				result = method.Invoke(target, args);
			}
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			return result is T value ? value : default;
		}

		public static bool Responds(NSObject target, string selector) => Find(target, selector) != null;

		/// <summary>The notification that a view sends its delegate; an outline view's item goes in its user info under "NSObject".</summary>
		public static NSNotification Notification(string name, NSObject sender, NSObject item = null)
		{
			return NSNotification.FromName(name, sender, item == null ? null : NSDictionary.FromObjectAndKey(item, new NSString("NSObject")));
		}
	}
}
