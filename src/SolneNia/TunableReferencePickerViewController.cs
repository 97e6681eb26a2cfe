/*
 * Runs a picker sheet that lists the view model's items in a table, filters them through a search
 * field and records the chosen row as ViewModel.SelectedItem. The controller is its own table data
 * source and delegate. A collection-change notification from Items reloads the table on the main
 * thread. ViewWillAppear subscribes the button, search, language and collection handlers and
 * reselects the current item, and ViewDidDisappear unsubscribes them. OK and Cancel only end the
 * sheet, because each selection change is already written to the view model.
 */
using AppKit;
using Foundation;
using SolneNia.Resources;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Models.Document.Elements;
using System;
using System.Collections.Specialized;
using System.Linq;

namespace SolneNia
{
    [Register("TunableReferencePickerViewController")]
    public class TunableReferencePickerViewController : TunablePickerViewControllerBase, INSTableViewDataSource, INSTableViewDelegate
    {
        public override IEditorPickerViewModel ViewModel { get; set; }

        [Outlet]
        private NSButton cancel_button { get; set; }

        [Outlet]
        private NSButton ok_button { get; set; }

        [Outlet]
        private NSSearchField search { get; set; }

        [Outlet]
        private NSTableView table { get; set; }

        public TunableReferencePickerViewController(IntPtr handle) : base(handle)
        {
        }

        [Export("numberOfRowsInTableView:")]
        public nint GetRowCount(NSTableView tableView)
        {
            // The table asks for this again after each ReloadData, so the row count follows the
            // current Items.
            return ViewModel.Items.Count;
        }

        [Export("tableView:viewForTableColumn:row:")]
        public NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            // Each row gets a new non-editable text field; the row index is counted among the
            // items that are ITuningReferenceItem.
            var item = ViewModel.Items.OfType<ITuningReferenceItem>().ElementAtOrDefault((int)row);

            var label = new NSTextField
            {
                Editable = false,
                StringValue = item.Name
            };

            return label;
        }

        [Export("selectionShouldChangeInTableView:")]
        public bool SelectionShouldChange(NSTableView tableView)
        {
            // Every selection change is allowed.
            return true;
        }

        [Export("tableViewSelectionDidChange:")]
        public void SelectionDidChange(NSNotification notification)
        {
            // SelectedRow is -1 when nothing is selected, and ElementAtOrDefault then gives null,
            // so clearing the table selection also clears ViewModel.SelectedItem.
            var item = ViewModel.Items.OfType<ITuningReferenceItem>().ElementAtOrDefault(
                (int)table.SelectedRow);

            ViewModel.SelectedItem = item;
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // Points the table at this controller, whose exported methods answer the table's
            // row-count, row-view and selection calls.
            this.table.WeakDelegate = this;
            this.table.WeakDataSource = this;
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            Localization.LanguageChanged -= Localization_LanguageChanged;
            ok_button.Activated -= Ok_button_Activated;
            cancel_button.Activated -= Cancel_button_Activated;
            Rx.UnWatchTextField(search);
            // The handler is removed only when Items raises change notifications; this matches the
            // subscription in ViewWillAppear as long as Items is not replaced in between.
            if (ViewModel.Items is INotifyCollectionChanged incc)
            {
                incc.CollectionChanged -= Incc_CollectionChanged;
            }
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            Localization.LanguageChanged += Localization_LanguageChanged;
            ok_button.Activated += Ok_button_Activated;
            cancel_button.Activated += Cancel_button_Activated;
            // OnSearch is the callback passed along with the search field.
            Rx.WatchTextField(search, OnSearch);

            

            if (ViewModel.Items is INotifyCollectionChanged incc)
            {
                incc.CollectionChanged += Incc_CollectionChanged;
            }

            if(ViewModel.SelectedItem != null)
            {
                // The operands are typed object, so == compares references; if SelectedItem isn't
                // in Items, the index is negative and nothing is selected.
                var index = ViewModel.Items.OfType<object>().FindIndex(x => x == ViewModel.SelectedItem);
                if (index >= 0)
                {
                    // Passing false replaces any existing selection instead of extending it, and
                    // scrolling brings the reselected row into view.
                    table.SelectRow(index, false);
                    table.ScrollRowToVisible(index);
                }
            }

        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            // Button titles are set only when the language changes; until then they keep their
            // designer text.
            TranslateView();
        }

        private void TranslateView()
        {
            ok_button.Title = Strings.main_ok;
            cancel_button.Title = Strings.main_cancel;
        }

        private void Incc_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The reload is posted to the main thread, because the notification may arrive on
            // another thread and AppKit views must be updated on the main one.
            BeginInvokeOnMainThread(() => table.ReloadData());
        }

        private void OnSearch()
        {
            // Each change to the search text replaces FilterText with the field's full current
            // text.
            ViewModel.FilterText = search.StringValue;
        }

        private void Cancel_button_Activated(object sender, EventArgs e)
        {
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.Cancel);
        }

        private void Ok_button_Activated(object sender, EventArgs e)
        {
            // Nothing is written to the view model here; SelectionDidChange has already set
            // SelectedItem.
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.OK);
        }

        /// <summary>
        /// Disposes each outlet that is set and nulls it, so a repeated call does nothing.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (search != null)
            {
                search.Dispose();
                search = null;
            }

            if (table != null)
            {
                table.Dispose();
                table = null;
            }

            if (ok_button != null)
            {
                ok_button.Dispose();
                ok_button = null;
            }

            if (cancel_button != null)
            {
                cancel_button.Dispose();
                cancel_button = null;
            }
        }
    }
}
