/*
 * Edits a list of warehouse resources in a modal window. A table shows the view model's Items, a
 * child property grid shows the selected item's data, and buttons run the view model's add,
 * remove, copy, clear and save commands. The ViewModel setter subscribes to the view model's
 * property and collection changes, so a change to Items reloads the table and a change of
 * SelectedItem pushes that item's Data into the property grid. Table selection flows the other
 * way, setting SelectedItem and each item's IsSelected flag. ViewModel must be assigned before the
 * view loads, because ViewDidLoad and ViewWillAppear read it without a null check.
 */
using System;
using System.Linq;
using System.Reflection;
using AppKit;
using Foundation;
using SolneNia;
using SolneNia.ViewModels.Warehouse;
using BRADATO.UI.Core;

namespace BRADATO
{
    [Register("PropertyGridListEditorViewController")]
    public class PropertyGridListEditorViewController : NSViewController, INSTableViewDataSource, INSTableViewDelegate
    {
        private PropertyGridOutlineViewController propertyGridViewController;
        private WarehouseResourceListEditorViewModel _viewModel;
        /// <summary>
        /// Identifier that GetViewForItem passes to MakeView; the cell with it is cast to
        /// PropertyGridListItemView.
        /// </summary>
        private const string WarehouseGridListItemCellId = "WarehouseGridListItemCellId";

        public PropertyGridListEditorViewController(IntPtr handle)
            : base(handle)
        {
        }

        public PropertyGridListEditorViewController()
        {
        }

        public PropertyGridOutlineViewController PropertyGridViewController
        {
            get
            {
                // The result is cached after the first successful lookup; while no child grid
                // controller exists, the lookup is repeated on each access.
                if (propertyGridViewController == null)
                {
                    propertyGridViewController = ChildViewControllers.OfType<PropertyGridOutlineViewController>().FirstOrDefault();
                }
                return propertyGridViewController;
            }
        }

        public WarehouseResourceListEditorViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                // Assigning the same instance again returns early, which keeps the handlers from
                // being attached twice.
                if (_viewModel == value)
                {
                    return;
                }

                // Handlers are removed from the old view model first, so it no longer reloads this
                // table or drives the grid's selection.
                if (ViewModel != null)
                {
                    ViewModel.PropertyChanged -= OnViewModelChanged;
                    ViewModel.Items.CollectionChanged -= OnViewModelItemsChanged;
                }

                _viewModel = value;

                if (ViewModel != null)
                {
                    ViewModel.PropertyChanged += OnViewModelChanged;
                    ViewModel.Items.CollectionChanged += OnViewModelItemsChanged;
                }
            }
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            // Mirrors the subscriptions in ViewWillAppear; without this, a view that appears again
            // would get every handler twice and run each command twice per click.
            CancelButton.Activated -= OnCancelButtonClicked;
            SaveButton.Activated -= OnSaveButtonClicked;
            AddButton.Activated -= OnAddButtonClicked;
            RemoveButton.Activated -= OnRemoveButtonClicked;
            CopyButton.Activated -= OnCopyButtonClicked;
            ClearButton.Activated -= OnClearButtonClicked;
            ItemTypeComboBox.Activated -= ItemTypeComboBox_Activated;
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            CancelButton.Activated += OnCancelButtonClicked;
            SaveButton.Activated += OnSaveButtonClicked;
            AddButton.Activated += OnAddButtonClicked;
            RemoveButton.Activated += OnRemoveButtonClicked;
            CopyButton.Activated += OnCopyButtonClicked;
            ClearButton.Activated += OnClearButtonClicked;
            ItemTypeComboBox.Activated += ItemTypeComboBox_Activated;

            if (View.Window != null)
            {
                // The hosting window is passed on only when the view is already in a window; a
                // window that is not a BRADATOWindow sets Window to null.
                ViewModel.Window = View.Window as BRADATOWindow;
            }
        }

        public override void ViewDidAppear()
        {
            base.ViewDidAppear();

            // For lazy initialized controllers, ViewDidAppear() is first called after ViewModel is already assigned.
            if (PropertyGridViewController != null && PropertyGridViewController.SelectedObject == null)
            {
                SyncSelectedItem();
            }
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // The type picker is shown only when the view model offers several new item types, and
            // its entries are added in NewItemTypes order so a picked index maps back to the same
            // type.
            ItemTypeComboBox.Hidden = !ViewModel.HasMultipleTypes;
            ItemTypeComboBox.RemoveAllItems();

            if (ViewModel.HasMultipleTypes)
            {
                foreach (Type itemType in ViewModel.NewItemTypes)
                {
                    ItemTypeComboBox.AddItem(itemType.Name);
                }
            }

            // Weak data source and delegate route the table's Objective-C calls to the exported
            // methods below.
            ListView.WeakDataSource = this;
            ListView.WeakDelegate = this;
        }

        private void OnCancelButtonClicked(object sender, EventArgs e)
        {
            // StopModal ends the modal session run for this window before the window is closed.
            NSApplication.SharedApplication.StopModal();
            View.Window.Close();
        }

        private void ItemTypeComboBox_Activated(object sender, EventArgs e)
        {
            // Maps the picked index back into NewItemTypes; with no entry picked,
            // IndexOfSelectedItem is -1 and ElementAtOrDefault yields null.
            ViewModel.SelectedNewItemType = ViewModel.NewItemTypes.ElementAtOrDefault((int)ItemTypeComboBox.IndexOfSelectedItem);
        }

        private void OnSaveButtonClicked(object sender, EventArgs e)
        {
            NSApplication.SharedApplication.StopModal();
            // The save command runs after the modal session stops and before the window closes.
            ViewModel.SaveCommand.Execute(null);
            View.Window.Close();
        }

        private void OnAddButtonClicked(object sender, EventArgs e)
        {
            // Each command receives this controller as its parameter.
            ViewModel.AddCommand.Execute(this);
        }

        private void OnRemoveButtonClicked(object sender, EventArgs e)
        {
            ViewModel.RemoveCommand.Execute(this);
        }

        private void OnCopyButtonClicked(object sender, EventArgs e)
        {
            ViewModel.CopyCommand.Execute(this);
        }

        private void OnClearButtonClicked(object sender, EventArgs e)
        {
            ViewModel.ClearCommand.Execute(this);
        }

        private void OnViewModelItemsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any change to Items, even to a single item, reloads the whole table.
            ListView.ReloadData();
        }

        private void OnViewModelChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only SelectedItem changes reach the property grid; other property changes are
            // ignored.
            if (e.PropertyName == nameof(WarehouseResourceListEditorViewModel.SelectedItem))
            {
                SyncSelectedItem();
            }
        }

        public void SyncSelectedItem()
        {
            object selectedObject = null;

            // With no selected item the grid is left unchanged and keeps showing the last selected
            // data.
            if (ViewModel.SelectedItem != null)
            {
                selectedObject = ViewModel.SelectedItem.Data;

                if (PropertyGridViewController != null)
                {
                    PropertyGridViewController.SelectedObject = selectedObject;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first; the child grid controller and the table are then disposed
            // and their references cleared.
            base.Dispose(disposing);

            if (PropertyGridViewController != null)
            {
                PropertyGridViewController.Dispose();
                propertyGridViewController = null;
            }
            if (ListView != null)
            {
                ListView.Dispose();
                ListView = null;
            }
        }

        [Export("numberOfRowsInTableView:")]
        public nint GetRowCount(NSTableView tableView)
        {
            // The count is read from the runtime type's public Items property through the
            // non-generic IList, while GetViewForItem indexes ViewModel.Items with the same row
            // numbers.
            return ((System.Collections.IList)ViewModel.GetType().GetProperty("Items").GetValue(ViewModel)).Count;
        }

        [Export("tableView:heightOfRow:")]
        public nfloat GetRowHeight(NSTableView tableView, nint row)
        {
            // Every row has a fixed height of 30 points.
            return 30;
        }

        [Export("tableView:didRemoveRowView:forRow:")]
        public void DidRemoveRowView(NSTableView tableView, NSTableRowView rowView, nint row)
        {
            PropertyGridListItemView[] list = rowView.EnumerateSubviews().OfType<PropertyGridListItemView>().ToArray();
            foreach (PropertyGridListItemView cellView in list)
            {
                // Rows leaving the table drop their item, so a recycled cell view does not keep
                // holding or showing the old one.
                cellView.ViewModel = null;
            }
        }

        [Export("tableView:viewForTableColumn:row:")]
        public NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            // A row past the end of Items gives a null item.
            var item = ViewModel.Items.ElementAtOrDefault((int)row);
            // MakeView reuses a free cell view with this identifier, or creates one from the
            // table's template for it.
            var rowView = tableView.MakeView(WarehouseGridListItemCellId, this) as PropertyGridListItemView;
            rowView.ViewModel = item;

            return rowView;
        }

        [Export("tableViewSelectionDidChange:")]
        public void SelectionDidChange(Foundation.NSNotification notification)
        {
            NSTableView tableView = notification.Object as NSTableView;
            // SelectedRow is the last selected row, or -1 with no selection; in that case
            // ElementAtOrDefault gives null and SelectedItem is cleared.
            var item = ViewModel.Items.ElementAtOrDefault((int)tableView.SelectedRow);

            // Setting SelectedItem can raise PropertyChanged, which reaches SyncSelectedItem
            // through OnViewModelChanged.
            ViewModel.SelectedItem = item;

            nuint[] selectedRows = tableView.SelectedRows.ToArray();

            // Each item's IsSelected follows the table's multi-row selection; with rows 0 and 2 of
            // three selected, items 0 and 2 become true and item 1 false.
            for (var i = 0; i < ViewModel.Items.Count; i++)
            {
                ViewModel.Items[i].IsSelected = selectedRows.Contains((nuint)i);
            }
        }

        #region Views

        [Outlet]
        AppKit.NSButton AddButton { get; set; }

        [Outlet]
        AppKit.NSButton CancelButton { get; set; }

        [Outlet]
        AppKit.NSButton ClearButton { get; set; }

        [Outlet]
        AppKit.NSButton CopyButton { get; set; }

        [Outlet]
        AppKit.NSPopUpButton ItemTypeComboBox { get; set; }

        [Outlet]
        AppKit.NSTableView ListView { get; set; }

        [Outlet]
        AppKit.NSButton RemoveButton { get; set; }

        [Outlet]
        AppKit.NSButton SaveButton { get; set; }

        #endregion

        private void ReleaseDesignerOutlets()
        {
            if (AddButton != null)
            {
                AddButton.Dispose();
                AddButton = null;
            }
            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }
            if (ClearButton != null)
            {
                ClearButton.Dispose();
                ClearButton = null;
            }
            if (CopyButton != null)
            {
                CopyButton.Dispose();
                CopyButton = null;
            }
            if (ItemTypeComboBox != null)
            {
                ItemTypeComboBox.Dispose();
                ItemTypeComboBox = null;
            }
            if (ListView != null)
            {
                ListView.Dispose();
                ListView = null;
            }
            if (RemoveButton != null)
            {
                RemoveButton.Dispose();
                RemoveButton = null;
            }
            if (SaveButton != null)
            {
                SaveButton.Dispose();
                SaveButton = null;
            }
        }
    }
}
