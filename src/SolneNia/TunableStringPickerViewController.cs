/*
 * Drives a sheet for choosing a string from a local and a global NSTableView on two tabs, each
 * table backed by the FilteredItems of the view model's Local or Global side. Selecting a row sets
 * SelectedMode and that side's SelectedItem. Changes to the local SelectedItem flow back to select
 * the matching row and fill local_value, and text typed into local_value is written to the
 * selected string and redraws its row. The search fields feed each side's FilterText, and
 * filtered-list changes reload the matching table; ViewWillAppear uses the view model to restore
 * the earlier tab and row, so the model must be set before the view appears.
 */
using AppKit;
using Foundation;
using System;
using System.Linq;
using System.ComponentModel;
using SolneNia.TuningEditor.Models.Document.Elements;
using System.Collections.Specialized;
using static SolneNia.Resources.Strings;

namespace SolneNia
{
    public partial class TunableStringPickerViewController : TunablePickerViewControllerBase, INSTableViewDataSource, INSTableViewDelegate, INSTabViewDelegate
    {
        /// <summary>
        /// Typed backing field for the ViewModel property; the cast in its setter throws for any
        /// model that is not a StringPickerViewModel.
        /// </summary>
        StringPickerViewModel vm;
        /// <summary>
        /// Reuse identifier passed to MakeView; when no view can be made from it, a new read-only
        /// text field is created instead.
        /// </summary>
        readonly string StringTableViewID = "StringTableViewID";


        public TunableStringPickerViewController(IntPtr handle)
            : base(handle)
        { }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            local_table.WeakDataSource = this;
            local_table.WeakDelegate = this;
            global_table.WeakDataSource = this;
            global_table.WeakDelegate = this;
            tabs.WeakDelegate = this;
        }

        /// <summary>
        /// Both tables share this data source, so the table reference chooses the list, and any
        /// other table gets zero rows.
        /// </summary>
        [Export("numberOfRowsInTableView:")]
        public nint GetRowCount(NSTableView tableView)
        {
            if (tableView == local_table)
            {
                return vm.Local.FilteredItems.Count;
            }
            else if (tableView == global_table)
            {
                return vm.Global.FilteredItems.Count;
            }

            return 0;
        }

        [Export("tableView:viewForTableColumn:row:")]
        public NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            // The as-cast gives null when no view is returned or the view is not a text field, and
            // that case falls through to creating a new field.
            var view = tableView.MakeView(StringTableViewID, this) as NSTextField;

            if (view == null)
                view = new NSTextField { Editable = false };

            if (tableView == local_table)
            {
                // ElementAt throws for a row past the end of the filtered list, and a null Name is
                // shown as empty text.
                view.StringValue = vm.Local.FilteredItems.ElementAt((int)row).Name ?? string.Empty;
            }
            else if (tableView == global_table)
            {
                view.StringValue = vm.Global.FilteredItems.ElementAt((int)row).Name ?? string.Empty;
            }

            return view;
        }

        [Export("selectionShouldChangeInTableView:")]
        public bool SelectionShouldChange(NSTableView tableView)
        {
            return true;
        }

        /// <summary>
        /// One handler serves both tables; the notification object tells which table changed, and
        /// that side becomes SelectedMode. SelectedRow is -1 when the selection is cleared, and
        /// ElementAtOrDefault(-1) gives null, so SelectedItem becomes null.
        /// </summary>
        [Export("tableViewSelectionDidChange:")]
        public void SelectionDidChange(Foundation.NSNotification notification)
        {
            var table = notification.Object as NSTableView;

            if (table == local_table)
            {
                vm.SelectedMode = vm.Local;
                vm.Local.SelectedItem = vm.Local.FilteredItems.ElementAtOrDefault((int)table.SelectedRow);
            }
            else if (table == global_table)
            {
                vm.SelectedMode = vm.Global;
                vm.Global.SelectedItem = vm.Global.FilteredItems.ElementAtOrDefault((int)table.SelectedRow);
            }
        }


        /// <summary>
        /// Tab switches are always allowed and leave SelectedMode unchanged; only a row selection
        /// changes it.
        /// </summary>
        [Export("tabView:shouldSelectTabViewItem:")]
        public bool ShouldSelectTabViewItem(NSTabView tabView, NSTabViewItem item)
        {
            return true;
        }

        public override void ViewDidAppear()
        {
        }

        /// <summary>
        /// Handlers added in ViewWillAppear are removed here, so each reopening adds them once.
        /// </summary>
        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            Localization.LanguageChanged -= Localization_LanguageChanged;
            cancel_button.Activated -= Cancel_button_Activated;
            ok_button.Activated -= Ok_button_Activated;
            local_add_button.Activated -= Local_add_button_Activated;
            local_delete_button.Activated -= Local_delete_button_Activated;

            vm.Local.FilteredItems.CollectionChanged -= Local_FilteredItems_CollectionChanged;
            vm.Global.FilteredItems.CollectionChanged -= Global_FilteredItems_CollectionChanged;

            vm.Local.PropertyChanged -= Local_PropertyChanged;
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            TranslateView();
            Localization.LanguageChanged += Localization_LanguageChanged;
            cancel_button.Activated += Cancel_button_Activated;
            ok_button.Activated += Ok_button_Activated;
            local_add_button.Activated += Local_add_button_Activated;
            local_delete_button.Activated += Local_delete_button_Activated;

            // Text changes in the two search fields and in the value field go to the callbacks
            // below.
            Rx.WatchTextField(global_search, OnGlobalSearch);
            Rx.WatchTextField(local_search, OnLocalSearch);
            Rx.WatchTextField(local_value, OnLocalValueChange);


            vm.Local.FilteredItems.CollectionChanged += Local_FilteredItems_CollectionChanged;
            vm.Global.FilteredItems.CollectionChanged += Global_FilteredItems_CollectionChanged;

            vm.Local.PropertyChanged += Local_PropertyChanged;

            // Global mode restores tab 1 and any other mode restores tab 0. The item is matched by
            // Instance rather than by reference; if no filtered entry matches, IndexOf(null) gives
            // -1 and no row is selected.
            if (vm.SelectedMode == vm.Global)
            {
                tabs.SelectAt(1);

                if (vm.Global.SelectedItem != null)
                {
                    var collection = vm.Global.FilteredItems;
                    var selectedItem = collection.FirstOrDefault(x => x.Instance == vm.Global.SelectedItem.Instance);
                    var index = collection.IndexOf(selectedItem);

                    if (index >= 0)
                    {
                        global_table.ScrollRowToVisible(index);
                        // The row is scrolled into view, then selected without extending, which
                        // replaces any existing selection.
                        global_table.SelectRow(index, false);
                    }
                }
            }
            else
            {
                tabs.SelectAt(0);

                if (vm.Local.SelectedItem != null)
                {
                    var index = vm.Local.FilteredItems.IndexOf(vm.Local.FilteredItems.FirstOrDefault(x => x.Instance == vm.Local.SelectedItem.Instance));

                    if (index >= 0)
                    {
                        local_table.ScrollRowToVisible(index);
                        local_table.SelectRow(index, false);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the table and the value field in step with a SelectedItem set from the view model.
        /// The SelectedRow check skips selecting the row that is already selected, so the table
        /// does not raise another selection change back into SelectionDidChange.
        /// </summary>
        private void Local_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(LocalStringPickerViewModel.SelectedItem))
            {
                var index = vm.Local.FilteredItems.IndexOf(vm.Local.SelectedItem);
                if (index != local_table.SelectedRow)
                {
                    local_table.SelectRow(index, false);
                }

                // With no selection, the value field is cleared.
                local_value.StringValue = vm.Local.SelectedItem?.Name ?? string.Empty;
            }
        }

        private void Local_FilteredItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            local_table.ReloadData();
        }

        private void Global_FilteredItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            global_table.ReloadData();
        }

        /// <summary>
        /// Writes the typed text into the selected string, then reloads only the selected row in
        /// column 0 so the table redraws it. Nothing happens when no string is selected.
        /// </summary>
        private void OnLocalValueChange()
        {
            if (vm.Local.SelectedString != null)
            {
                vm.Local.SelectedString.Value = local_value.StringValue;
                local_table.ReloadData(NSIndexSet.FromIndex(vm.Local.FilteredItems.IndexOf(vm.Local.SelectedItem)), NSIndexSet.FromIndex(0));
            }
        }

        private void OnLocalSearch()
        {
            vm.Local.FilterText = local_search.StringValue;
        }

        private void OnGlobalSearch()
        {
            vm.Global.FilterText = global_search.StringValue;
        }

        private void Local_delete_button_Activated(object sender, EventArgs e)
        {
            vm.Local.DeleteStringCommand.Execute(null);
        }

        private void Local_add_button_Activated(object sender, EventArgs e)
        {
            vm.Local.AddStringCommand.Execute(null);
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            TranslateView();
        }

        /// <summary>
        /// Titles are read from Strings on each call, so a LanguageChanged event updates them in
        /// place.
        /// </summary>
        private void TranslateView()
        {
            cancel_button.Title = SolneNia.Resources.Strings.main_cancel;
            local_add_button.Title = SolneNia.Resources.Strings.editor_add;
            local_delete_button.Title = SolneNia.Resources.Strings.editor_delete;
            ok_button.Title = SolneNia.Resources.Strings.main_ok;
        }

        private void Cancel_button_Activated(object sender, EventArgs e)
        {
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.Cancel);
        }

        private void Ok_button_Activated(object sender, EventArgs e)
        {
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.OK);
        }

        /// <summary>
        /// Exposes vm through the base class's interface type; the getter returns null until a
        /// model has been assigned.
        /// </summary>
        public override IEditorPickerViewModel ViewModel
        {
            get
            {
                return vm;
            }

            set
            {
                vm = (StringPickerViewModel)value;
            }
        }
    }
}
