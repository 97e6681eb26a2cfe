/*
 * Presents the element tree of one TuningDocumentModel in an outline view. Outline items are
 * NSTuningElementTreeNode wrappers around ElementModel; children come from FilteredChildren, and
 * the top level comes from RootList. Each element's IsExpanded holds the expansion state: DoExpand
 * brings the outline into line with it, and expand and collapse notifications write back to it.
 * The search field sets the model's Filter and reloads the tree. Selection runs both ways:
 * choosing a row sets SelectedElement, and a SelectedElement change updates the description text
 * and scrolls to the row. Cell views are made by element type name and bound through
 * ITuningEditorCellBase.
 */
using AppKit;
using Foundation;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using SolneNia.TuningEditor.Models.Document;
using SolneNia.TuningEditor.Models.Document.Elements;
namespace SolneNia
{
    [Register("TuningElementEditorViewController")]
    public partial class TuningElementEditorViewController : NSViewController, INSOutlineViewDataSource, INSOutlineViewDelegate
    {
        private TuningDocumentModel viewModel;
        /// <summary>
        /// Set while DoExpand is expanding and collapsing rows, so the notifications this causes do
        /// not write back to IsExpanded or start another pass.
        /// </summary>
        private bool expanding;

        public IWindow Window => View.Window as IWindow;

        public TuningElementEditorViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            editor_description_view.Value = string.Empty;

            editor_outline_view.WeakDelegate = this;
            editor_outline_view.WeakDataSource = this;
            // A fixed wide column plus a horizontal scroller lets wide cells be scrolled rather
            // than clipped.
            editor_outline_view.TableColumns()[0].Width = 1200;
            editor_outline_view.EnclosingScrollView.HasHorizontalScroller = true;
        }

        public TuningDocumentModel ViewModel
        {
            get => viewModel;
            set
            {
                if (viewModel == value)
                {
                    return;
                }
                if (viewModel != null)
                {
                    viewModel.PropertyChanged -= ViewModel_PropertyChanged;
                    viewModel.ElementChildrenChanged -= ViewModel_ElementChildrenChanged;
                }
                viewModel = value;
                if (viewModel != null)
                {
                    viewModel.PropertyChanged += ViewModel_PropertyChanged;
                    viewModel.ElementChildrenChanged += ViewModel_ElementChildrenChanged;
                    // Reload comes first because DoExpand walks the rows the outline now reports.
                    editor_outline_view.ReloadData();
                    DoExpand();
                }
            }
        }

        private void DoExpand()
        {
            // The guard is checked when the queued block runs, not when DoExpand is called.
            BeginInvokeOnMainThread(() =>
            {
                if (expanding)
                {
                    return;
                }

                try
                {
                    expanding = true;

                    // RowCount is re-read on each pass. Expanding a row inserts its children right
                    // below it, so they are checked in the same loop; for example, expanding row 0
                    // with two children makes them rows 1 and 2.
                    for (int i = 0; i < editor_outline_view.RowCount; i++)
                    {
                        var o = editor_outline_view.ItemAtRow(i) as NSTuningElementTreeNode;
                        var expanded = editor_outline_view.IsItemExpanded(o);
                        // Only rows whose shown state differs from IsExpanded are touched.
                        if (o.Element.IsExpanded != expanded)
                        {
                            if (o.Element.IsExpanded)
                            {
                                editor_outline_view.ExpandItem(o);
                            }
                            else
                            {
                                editor_outline_view.CollapseItem(o);
                            }
                        }
                    }
                }
                finally
                {
                    // Reset in finally so that one failing expand or collapse does not leave the
                    // guard set and block every later pass.
                    expanding = false;
                }
            });
        }

        /// <summary>
        /// Linear scan of visible rows only. The result is -1 when the element is filtered out or
        /// under a collapsed parent. Rows match by Element reference.
        /// </summary>
        private int FindItemIndex(IElementModel model)
        {
            for (int i = 0; i < editor_outline_view.RowCount; i++)
            {
                var o = editor_outline_view.ItemAtRow(i) as NSTuningElementTreeNode;
                if (o != null && o.Element == model)
                {
                    return i;
                }
            }
            return -1;
        }

        private NSTuningElementTreeNode FindItem(IElementModel model)
        {
            for (int i = 0; i < editor_outline_view.RowCount; i++)
            {
                var o = editor_outline_view.ItemAtRow(i) as NSTuningElementTreeNode;
                if (o != null && o.Element == model)
                {
                    return o;
                }
            }
            return null;
        }

        private void ViewModel_ElementChildrenChanged(object sender, ElementModelEventArgs e)
        {
            // Only visible rows are searched. An element under a collapsed or filtered-out parent
            // is not reloaded, but DoExpand still runs.
            var item = FindItem(e.ElementModel);
            if (item != null)
            {
                // Passing true also reloads the children, so added or removed children show up.
                editor_outline_view.ReloadItem(item, true);
            }
            DoExpand();
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            // Filter watching runs only while the view is on screen; ViewDidDisappear stops it.
            Rx.WatchTextField(editor_search_field, OnFilterChanged);
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            Rx.UnWatchTextField(editor_search_field);
        }

        private void OnFilterChanged()
        {
            ViewModel.Filter = editor_search_field.StringValue;
            // Reloads the root's subtree so that every FilteredChildren list is read again under
            // the new filter.
            editor_outline_view.ReloadItem(FindItem(viewModel.Root), true);
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            BeginInvokeOnMainThread(() =>
            {
                if (e.PropertyName == nameof(TuningDocumentModel.SelectedElement))
                {
                    editor_description_view.Value = ViewModel.SelectedElement?.Description ?? string.Empty;

                    if (ViewModel.SelectedElement != null)
                    {
                        // -1 means the element has no visible row, and then no scrolling happens.
                        var ind = FindItemIndex(ViewModel.SelectedElement);
                        if (ind >= 0)
                        {
                            editor_outline_view.ScrollRowToVisible(ind);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Outline item wrapper, one per element (see Wrap). GetHashCode follows Element, so nodes
        /// wrapping the same element hash alike.
        /// </summary>
        public class NSTuningElementTreeNode : NSObject, IEquatable<NSTuningElementTreeNode>
        {
            public NSTuningElementTreeNode(ElementModel model)
            {
                Element = model;
            }

            public ElementModel Element { get; set; }

            public override bool Equals(object obj)
            {
                return base.Equals(obj as NSTuningElementTreeNode);
            }

            public bool Equals(NSTuningElementTreeNode other)
            {
                if (other == null)
                {
                    return false;
                }

                // Two nodes are equal when their Element values compare equal with ==.
                return other.Element == Element;
            }

            public override int GetHashCode()
            {
                return Element.GetHashCode();
            }
        }

        [Export("outlineView:numberOfChildrenOfItem:")]
        public nint GetChildrenCount(NSOutlineView outlineView, NSObject item)
        {
            // A null item is the outline's invisible root, whose children are RootList.
            var t = item as NSTuningElementTreeNode;

            if (t != null)
            {
                return t.Element.FilteredChildren.Count();
            }

            if (ViewModel == null)
            {
                return 0;
            }

            return ViewModel.RootList.Count();
        }

        /// <summary>
        /// Keeps the row wrappers alive for as long as the outline may show them, one per element.
        /// </summary>
        private readonly Dictionary<ElementModel, NSTuningElementTreeNode> wrappers = new Dictionary<ElementModel, NSTuningElementTreeNode>();

        /// <summary>
        /// The same wrapper is returned for an element on every call. This keeps outline items
        /// stable between calls, so expansion state and the ItemAtRow matches in FindItem keep
        /// working.
        /// </summary>
        private NSTuningElementTreeNode Wrap(ElementModel element)
        {
            if (!wrappers.TryGetValue(element, out var wrapper))
            {
                wrapper = new NSTuningElementTreeNode(element);
                wrappers[element] = wrapper;
            }
            return wrapper;
        }

        [Export("outlineView:child:ofItem:")]
        public NSObject GetChild(NSOutlineView outlineView, nint childIndex, NSObject item)
        {
            var t = item as NSTuningElementTreeNode;

            if (t != null)
            {
                // Children are read from FilteredChildren, so the index refers to the filtered
                // list and not the full one.
                return Wrap(t.Element.FilteredChildren.ElementAt((int)childIndex));
            }

            return Wrap(ViewModel.RootList.ElementAt((int)childIndex));
        }

        [Export("outlineView:objectValueForTableColumn:byItem:")]
        public NSObject GetObjectValue(NSOutlineView outlineView, NSTableColumn tableColumn, NSObject item)
        {
            // The node itself is the object value; GetView reads its element to bind the cell.
            return item;
        }

        [Export("outlineView:isItemExpandable:")]
        public bool ItemExpandable(NSOutlineView outlineView, NSObject item)
        {
            var t = item as NSTuningElementTreeNode;

            // A parent whose children are all filtered out has no disclosure triangle.
            return t != null && t.Element.FilteredChildren.Any();
        }

        [Export("outlineView:shouldSelectItem:")]
        public bool ShouldSelectItem(NSOutlineView outlineView, NSObject item)
        {
            return true;
        }

        [Export("outlineView:shouldSelectTableColumn:")]
        public bool ShouldSelectTableColumn(NSOutlineView outlineView, NSTableColumn tableColumn)
        {
            // Clicking a column header never selects the column.
            return false;
        }

        [Export("outlineView:viewForTableColumn:item:")]
        public NSView GetView(NSOutlineView outlineView, NSTableColumn tableColumn, NSObject item)
        {
            var t = (NSTuningElementTreeNode)item;

            ITuningEditorCellBase cellView = null;
            try
            {
                Console.WriteLine(t.Element.GetType().Name);
                // The view identifier is the element's runtime type name; for example, an
                // ImageReferenceModel needs a cell registered as "ImageReferenceModel". A missing
                // view or a failed cast is logged, and then null is returned.
                cellView = (ITuningEditorCellBase)outlineView.MakeView(t.Element.GetType().Name, this);
                if (cellView == null)
                {
                    throw new Exception();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            if (cellView == null)
            {
                return null;
            }
            // Setting ViewModel on a reused cell queues OnRemove for its previous element and
            // OnAdd for this one.
            cellView.ViewModel = t.Element;
            return (NSView)cellView;
        }

        [Export("outlineViewSelectionDidChange:")]
        public void SelectionDidChange(Foundation.NSNotification notification)
        {
            // When nothing is selected, SelectedRow is -1 and ItemAtRow gives no node, so
            // SelectedElement keeps its value.
            var t = editor_outline_view.ItemAtRow(editor_outline_view.SelectedRow) as NSTuningElementTreeNode;
            if (t != null)
            {
                ViewModel.SelectedElement = t.Element;
            }
        }

        [Export("outlineViewItemDidExpand:")]
        public void ItemDidExpand(Foundation.NSNotification notification)
        {
            if (expanding)
            {
                return;
            }

            // The expanded node is read as the first value in the notification's UserInfo.
            var t = notification.UserInfo.Values.FirstOrDefault() as NSTuningElementTreeNode;
            if (t != null)
            {
                t.Element.IsExpanded = true;
                // The follow-up pass expands any children whose IsExpanded was already true.
                DoExpand();
            }
        }

        [Export("outlineViewItemDidCollapse:")]
        public void ItemDidCollapse(Foundation.NSNotification notification)
        {
            if (expanding)
            {
                return;
            }

            var t = notification.UserInfo.Values.FirstOrDefault() as NSTuningElementTreeNode;
            if (t != null)
            {
                t.Element.IsExpanded = false;
                DoExpand();
            }
        }

        [Export("outlineView:heightOfRowByItem:")]
        public nfloat GetRowHeight(NSOutlineView outlineView, NSObject item)
        {
            var t = item as NSTuningElementTreeNode;

            if (t != null)
            {
                // The first matching case wins, so LargeImageReferenceModel is tested before
                // ImageReferenceModel. Element types not listed get 39 points, and items that are
                // not nodes get 32.
                switch (t.Element)
                {
                    case LargeImageReferenceModel _:
                        return 270;
                    case ImageReferenceModel _:
                        return 78;
                    case TunableColorRGBAElementModel _:
                        return 50;
                    case TunableLocalizedStringModel _:
                        return 80;
                    default:
                        break;
                }
                return 39;
            }

            return 32;
        }
    }
}
