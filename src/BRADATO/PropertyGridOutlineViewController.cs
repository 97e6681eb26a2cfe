/*
 * Shows an object's properties as an expandable tree, with a search field that filters the rows by
 * property name. Setting SelectedObject wraps the object in a root PropertyField whose Children
 * form the tree. The outline data source methods wrap each field with NSPropertyField.For and
 * filter the children anew on every call. GetView picks a cell template by the field's type and
 * hands the field to that cell, and the field is cleared again when the row leaves the outline.
 * Search edits are throttled, and the tree is then reloaded on the main thread.
 */
using AppKit;
using System;
using System.Linq;
using System.Numerics;
using System.Reactive.Linq;
using System.Reflection;
using Foundation;
using SolneNia;
using SolneNia.Data.IO.Tags;
using SolneNia.UI.Warehouse;

namespace BRADATO
{
    [Register("PropertyGridOutlineViewController")]
    public class PropertyGridOutlineViewController : NSViewController, INSOutlineViewDelegate, INSOutlineViewDataSource
    {
        object o;
        /// <summary>
        /// Types that GetView shows with the NumberItem cell; a nullable type listed here is also a
        /// value type, so it passes the IsValueType check there.
        /// </summary>
        static Type[] NumberTypes = new[] { typeof(UInt64), typeof(Int64), typeof(UInt32), typeof(Int32), typeof(UInt16), typeof(Int16), typeof(byte), typeof(sbyte), typeof(Single), typeof(Double), typeof(Decimal), typeof(UInt32?), typeof(UInt64?), typeof(Single?), typeof(byte?), typeof(Int32?) };
        /// <summary>
        /// Subscription to the throttled search events; disposing it stops further reloads.
        /// </summary>
        private IDisposable WatchSearch;

        public PropertyGridOutlineViewController(IntPtr handle)
            : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // The outline is found among the view's subviews rather than through an outlet.
            OutlineView = View.EnumerateSubviews().OfType<NSOutlineView>().FirstOrDefault();
            OutlineView.WeakDelegate = this;
            OutlineView.WeakDataSource = this;

            // Rows are never highlighted on selection, although ShouldSelectItem lets every row be
            // selected.
            OutlineView.SelectionHighlightStyle = NSTableViewSelectionHighlightStyle.None;

            // Throttle waits until the search text has been quiet for 400 ms, so typing "pos"
            // quickly gives a single reload 400 ms after the last key; the callback runs off the
            // main thread, hence BeginInvokeOnMainThread.
            WatchSearch = Observable.Throttle(Observable.FromEventPattern(x => SearchView.Changed += x, x => SearchView.Changed -= x), TimeSpan.FromMilliseconds(400)).Subscribe(x =>
            {
                BeginInvokeOnMainThread(() =>
                {
                    OutlineView.ReloadData();
                    OutlineView.ExpandItem(null);
                });
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (OutlineView != null)
                {
                    // Delegate and data source are cleared first, so the outline does not call
                    // back into this controller while or after it is disposed.
                    OutlineView.Delegate = null;
                    OutlineView.DataSource = null;
                    OutlineView.Dispose();
                    OutlineView = null;
                }
                o = null;
                // Because o was nulled just above, the setter sees an equal value and returns
                // before it touches the already disposed outline.
                SelectedObject = null;

                WatchSearch?.Dispose();
            }

            base.Dispose(disposing);
        }

        public NSOutlineView OutlineView { get; set; }

        public Object SelectedObject
        {
            get
            {
                return o;
            }
            set
            {
                // Compares references, so assigning the same object again keeps the tree and its
                // expansion as they are.
                if (o == value)
                {
                    return;
                }
                o = value;

                // A new root field is built even for null, so the root then still reports one
                // child.
                SelectedPropertyField = new PropertyField(o, null, null);

                OutlineView.ReloadData();
                // Passing true expands every level beneath the root, not only the root itself.
                OutlineView.ExpandItem(null, true);
            }
        }
        public PropertyField SelectedPropertyField { get; set; }
        bool FilterRecursive(PropertyField field, string term)
        {
            // A field stays visible when the term is blank, when its own or its parent's name
            // matches, or when any descendant stays visible. With "pos", "Position" matches, its
            // child "X" stays through its parent, and "Transform" stays through its child
            // "Position".
            return string.IsNullOrWhiteSpace(term) || MeetsFilterCriteria(field) || MeetsFilterCriteria(field.Parent) || field.Children.Any(x => FilterRecursive(x, term));
        }
        bool MeetsFilterCriteria(PropertyField field)
        {
            // Matching is a case-insensitive substring test against the current search text; a
            // null field never matches.
            return field != null && field.Name.ToLower().Contains(SearchView.StringValue.ToLower());
        }
        private PropertyField[] Filter(PropertyField[] fields)
        {
            return fields.Where(x => FilterRecursive(x, SearchView.StringValue)).ToArray();
        }

        [Export("outlineView:objectValueForTableColumn:byItem:")]
        public NSObject GetObjectValue(NSOutlineView outlineView, NSTableColumn tableColumn, NSObject item)
        {
            return item;
        }

        [Export("outlineView:child:ofItem:")]
        public NSObject GetChild(NSOutlineView outlineView, nint childIndex, NSObject item)
        {
            if (item == null)
            {
                // The root has exactly one child, the whole selected object's field, once that
                // field exists.
                return NSPropertyField.For(SelectedPropertyField);
            }
            PropertyField field = (item as NSPropertyField)?.Field;
            // The filter is computed anew here and in GetChildrenCount, so the two agree only
            // while the search text stays the same between the calls.
            return NSPropertyField.For(Filter(field.Children).ElementAtOrDefault((int)childIndex));
        }

        [Export("outlineView:numberOfChildrenOfItem:")]
        public nint GetChildrenCount(NSOutlineView outlineView, NSObject item)
        {
            if (item == null)
            {
                return SelectedPropertyField == null ? 0 : 1;
            }
            PropertyField field = (item as NSPropertyField)?.Field;
            return Filter(field.Children).Length;
        }

        [Export("outlineView:isItemExpandable:")]
        public bool ItemExpandable(NSOutlineView outlineView, NSObject item)
        {
            if (item == null)
            {
                // The root is always expandable, even before any object is selected.
                return true;
            }
            PropertyField field = (item as NSPropertyField)?.Field;
            // A field without a Type is never expandable, whatever its children.
            if (field == null || field.Type == null)
            {
                return false;
            }
            return Filter(field.Children).Any();
        }

        [Export("outlineView:shouldSelectItem:")]
        public bool ShouldSelectItem(NSOutlineView outlineView, NSObject item)
        {
            return true;
        }
        [Export("outlineView:shouldEditTableColumn:item:")]
        public bool ShouldEditTableColumn(NSOutlineView outlineView, NSTableColumn tableColumn, NSObject item)
        {
            // Editing directly in a column is refused for every item.
            return false;
        }

        [Export("outlineView:didRemoveRowView:forRow:")]
        public void DidRemoveRowView(NSOutlineView outlineView, NSTableRowView rowView, nint row)
        {
            var cells = rowView?.EnumerateSubviews();
            if (cells != null)
            {
                foreach (var cell in cells.OfType<PropertyGridCellBase>())
                {
                    // Cells leaving the outline drop their field, so a recycled cell does not keep
                    // the old one.
                    cell.PropertyField = null;
                }
            }
        }
        [Export("outlineView:viewForTableColumn:item:")]
        public NSView GetView(NSOutlineView outlineView, NSTableColumn tableColumn, NSObject item)
        {
            PropertyField field = (item as NSPropertyField)?.Field;
            if (field == null)
            {
                return null;
            }

            try // Just making sure populating is intitated
            {
                // Any exception from reading Value is swallowed, so a property that fails to read
                // still gets a row.
                var test = field.Value;
            }
            catch (Exception) { }

            NSView v = null;
            Type type = field.Type;
            // Branch order matters: a field with no Type gets the ObjectItem cell, and byte[] is
            // tested before the IList check because arrays implement IList and would otherwise get
            // ListItem.
            if (type == null)
            {
                v = outlineView.MakeView("ObjectItem", this);
            }
            else if (ReferenceEquals(type, typeof(byte[])))
            {
                v = outlineView.MakeView("ByteArrayItem", this);
            }
            else if (type.IsEnum)
            {
                // TagValue is itself an enum, so it is checked inside the enum branch before the
                // generic EnumItem cell.
                if (type == typeof(TagValue))
                {
                    v = outlineView.MakeView("TagItem", this);
                }
                else
                {
                    v = outlineView.MakeView("EnumItem", this);
                }
            }
            else if (ReferenceEquals(type, typeof(bool)) || ReferenceEquals(type, typeof(bool?)))
            {
                v = outlineView.MakeView("BooleanItem", this);
            }
            else if (ReferenceEquals(type, typeof(System.String)))
            {
                v = outlineView.MakeView("StringItem", this);
            }
            else if (ReferenceEquals(type, typeof(SolneNia.Data.IO.Core.Geometry.Color)))
            {
                v = outlineView.MakeView("ColorItem", this);
            }
            else if (ReferenceEquals(type, typeof(Vector3)))
            {
                v = outlineView.MakeView("VectorItem", this);
            }
            else if (ReferenceEquals(type, typeof(Quaternion)))
            {
                v = outlineView.MakeView("QuaternionItem", this);
            }
            else if (ReferenceEquals(type, typeof(Matrix4x4)))
            {
                v = outlineView.MakeView("MatrixItem", this);
            }
            else if (type.IsValueType && NumberTypes.Contains(type))
            {
                v = outlineView.MakeView("NumberItem", this);
            }
            else if (typeof(System.Collections.IList).IsAssignableFrom(type))
            {
                v = outlineView.MakeView("ListItem", this);
            }
            else
            {
                v = outlineView.MakeView("ObjectItem", this);
            }

            // Only cells derived from PropertyGridCellBase receive the field; any other view, or
            // null when no template has the identifier, is returned as is.
            if (v is PropertyGridCellBase cell)
            {
                cell.PropertyField = field;
            }

            return v;
        }

        #region Views

        [Outlet]
        AppKit.NSSearchField SearchView { get; set; }

        #endregion

        private void ReleaseDesignerOutlets()
        {
            if (SearchView != null)
            {
                SearchView.Dispose();
                SearchView = null;
            }
        }
    }
}
