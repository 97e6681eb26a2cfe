/*
 * Searches string table entries and shows them in a sortable table with a language filter. On the
 * first ViewDidAppear without a view model, a StringTableSearchViewModel is created and
 * initialised under the window's loading indicator, and it is then assigned on the main thread.
 * That assignment wires the table's data source and delegate, binds the add-to-package button and
 * fills the language pop-up. The controls write search text, language choice and the all-languages
 * flag into the view model, and the search button runs its SearchCommand. Whenever Filtered or the
 * column sort descriptors change, the Items cache is cleared and rebuilt through SortResources on
 * the next read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AppKit;
using Foundation;
using SolneNia.Data.IO.Locale;
using SolneNia.Resources;
using SolneNia.ViewModels.Tools;

namespace SolneNia
{
    [Register("StringTableLookupViewController")]
    public partial class StringTableLookupViewController : NSViewController
    {
        public StringTableLookupViewController(IntPtr handle) : base(handle)
        {
            // Starts as an empty array rather than null, so Items reads as zero rows before any
            // view model is loaded.
            this.Items = new StringTableSearchViewModelItem[] { };
        }


        private StringTableSearchViewModel viewModel;
        private StringTableSearchViewModelItem[] items;
        private NSSortDescriptor[] sortDescriptors;

        public StringTableSearchViewModel ViewModel
        {
            get => this.viewModel;
            set
            {
                // Reassigning the same view model does nothing, so the handler is not removed and
                // added again and the table is not rewired.
                if (this.viewModel == value)
                    return;

                if (this.viewModel != null)
                    this.viewModel.PropertyChanged -= this.ViewModel_PropertyChanged;

                this.viewModel = value;

                if (this.viewModel != null)
                {
                    this.viewModel.PropertyChanged += this.ViewModel_PropertyChanged;
                    // The data source and delegate are attached only once there is a view model to
                    // read rows from.
                    this.ItemTableView.DataSource = new ItemTableSource(this);
                    this.ItemTableView.Delegate = new ItemTableDelegate(this);
                    this.AddToPackageButton.BindCommand(this.ViewModel.AddToPackageCommand);

                    // The pop-up is rebuilt for each new view model, one item per LanguageOptions
                    // entry, in the same order, so a pop-up index maps straight onto
                    // LanguageOptions.
                    this.LanguageChoicePopupButton.RemoveAllItems();
                    foreach (var option in this.ViewModel.LanguageOptions)
                    {
                        this.LanguageChoicePopupButton.AddItem(option.NameText);
                        // Options whose Locale equals -1 get no flag image; every other option
                        // looks up its flag from the locale.
                        if (option.Locale != (StringTableLocale)(-1))
                        {
                            // Any image already on the new item is disposed before it is replaced.
                            this.LanguageChoicePopupButton.LastItem.Image?.Dispose();
                            var image = BRADATO.WarehouseTableDelegate.FlagImageFromStringTableLocale(option.Locale);
                            if (image != null)
                            {
                                this.LanguageChoicePopupButton.LastItem.Image = image;
                            }

                        }

                        // Keeps one item selected: if the pop-up has no selection, the item just
                        // added is selected.
                        if (this.LanguageChoicePopupButton.SelectedItem == null)
                            this.LanguageChoicePopupButton.SelectItem(this.LanguageChoicePopupButton.LastItem);
                    }

                }
            }
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            this.SearchTextField.Activated += this.SearchTextField_Activated;
            this.LanguageChoicePopupButton.Activated += this.LanguageChoicePopupButton_Activated;
            this.IncludeAllLanguageCheckbox.Activated += this.IncludeAllLanguageCheckbox_Activated;
            this.SearchButton.Activated += this.SearchButton_Activated;
        }


        /// <summary>
        /// The view model is built only on the first appearance; after that ViewModel is non-null
        /// and this block is skipped. The window must be a BRADATOWindow for BeginLoading.
        /// </summary>
        public override async void ViewDidAppear()
        {
            base.ViewDidAppear();
            if (this.ViewModel == null)
            {
                var win = this.View.Window as BRADATO.UI.Core.BRADATOWindow;

                StringTableSearchViewModel vm = new StringTableSearchViewModel(win);
                await win.BeginLoading(Resources.Strings.generic_loading, () =>
                {
                    // Init is waited on inside the loading callback, and the UI assignments are
                    // then queued onto the main thread because they touch AppKit controls.
                    vm.Init().Wait();
                    this.BeginInvokeOnMainThread(() =>
                    {
                        this.ViewModel = vm;
                        // Assigns Filtered in its own order without passing through SortResources;
                        // a sorted array is built after the next Filtered change or sort change
                        // clears the cache.
                        this.Items = this.ViewModel.Filtered.ToArray();
                    });
                });
            }
        }
        public override void ViewDidDisappear()
        {
            this.SearchTextField.Activated -= this.SearchTextField_Activated;
            this.LanguageChoicePopupButton.Activated -= this.LanguageChoicePopupButton_Activated;
            this.IncludeAllLanguageCheckbox.Activated -= this.IncludeAllLanguageCheckbox_Activated;
            this.SearchButton.Activated -= this.SearchButton_Activated;
        }

        private void SearchButton_Activated(object sender, EventArgs e)
        {

            // Clicks made before the view model has loaded are ignored.
            this.ViewModel?.SearchCommand.Execute(null);
        }

        private void SearchTextField_Activated(object sender, EventArgs e)
        {
            if (this.ViewModel != null)
                this.ViewModel.SearchText = this.SearchTextField.StringValue;
        }

        private void LanguageChoicePopupButton_Activated(object sender, EventArgs e)
        {
            if (this.ViewModel != null)
                this.ViewModel.SelectedLanguageOption = this.ViewModel.LanguageOptions.ElementAtOrDefault((int)this.LanguageChoicePopupButton.IndexOfSelectedItem);
        }

        private void IncludeAllLanguageCheckbox_Activated(object sender, EventArgs e)
        {
            if (this.ViewModel != null)
                this.ViewModel.IncludeAllLanguages = this.IncludeAllLanguageCheckbox.GetChecked() == true;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(StringTableSearchViewModel.Filtered))
            {
                // Clearing the cache first means ReloadData's row count call rebuilds Items from
                // the new Filtered, already sorted.
                this.Items = null;
                this.ItemTableView.ReloadData();
            }
        }

        public StringTableSearchViewModelItem[] Items
        {
            get
            {
                if (this.items == null)
                {
                    // The cache is rebuilt only when Filtered is available; otherwise the getter
                    // returns the null field as it is.
                    if (this.ViewModel?.Filtered != null)
                    {
                        this.items = SortResources(this.ViewModel.Filtered, this.SortDescriptors).ToArray();
                    }
                }


                return this.items;
            }
            set => this.items = value;
        }

        public NSSortDescriptor[] SortDescriptors
        {
            get => this.sortDescriptors;
            set
            {
                this.sortDescriptors = value;
                // A new sort order makes the cached array stale, so it is cleared and the table
                // reloads in the new order.
                this.Items = null;
                this.ItemTableView.ReloadData();
            }
        }

        public static IEnumerable<StringTableSearchViewModelItem> SortResources(IEnumerable<StringTableSearchViewModelItem> f, NSSortDescriptor[] sorters)
        {
            // The constant key makes every item tie, so the original order is kept and each
            // descriptor is applied as a further ThenBy tie-breaker. For example, [Language
            // ascending, Key descending] sorts by Language, then by Key in reverse within each
            // language.
            IOrderedQueryable<StringTableSearchViewModelItem> sortedItems = f.AsQueryable().OrderBy(x => 1);

            if (sorters != null)
                foreach (var sortDescriptor in sorters)
                {
                    // Descriptor keys other than the four property names match no case and are
                    // skipped.
                    if (sortDescriptor.Ascending)
                        switch (sortDescriptor.Key)
                        {
                            case nameof(StringTableSearchViewModelItem.Language):
                                sortedItems = sortedItems.ThenBy(x => x.Language);
                                break;
                            case nameof(StringTableSearchViewModelItem.Key):
                                sortedItems = sortedItems.ThenBy(x => x.Key);
                                break;
                            case nameof(StringTableSearchViewModelItem.Text):
                                sortedItems = sortedItems.ThenBy(x => x.Text);
                                break;
                            case nameof(StringTableSearchViewModelItem.Location):
                                sortedItems = sortedItems.ThenBy(x => x.Location);
                                break;
                        }
                    else
                        switch (sortDescriptor.Key)
                        {
                            case nameof(StringTableSearchViewModelItem.Language):
                                sortedItems = sortedItems.ThenByDescending(x => x.Language);
                                break;
                            case nameof(StringTableSearchViewModelItem.Key):
                                sortedItems = sortedItems.ThenByDescending(x => x.Key);
                                break;
                            case nameof(StringTableSearchViewModelItem.Text):
                                sortedItems = sortedItems.ThenByDescending(x => x.Text);
                                break;
                            case nameof(StringTableSearchViewModelItem.Location):
                                sortedItems = sortedItems.ThenByDescending(x => x.Location);
                                break;
                        }
                }
            // The query is deferred and only runs when the Items getter calls ToArray on it.
            return sortedItems;
        }


        public class ItemTableDelegate : NSTableViewDelegate
        {
            StringTableLookupViewController vc;


            public ItemTableDelegate(StringTableLookupViewController vc)
            {
                this.vc = vc;
            }

            public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
            {
                StringTableSearchViewModelItem item = this.vc.Items.ElementAtOrDefault((int)row);
                string tableName = "";
                // Column identifiers L, K, T and N select the reusable cell for language flag,
                // key, text and location.
                switch (tableColumn.Identifier)
                {
                    case "L":
                        tableName = "STLLanguageCell";
                        break;
                    case "K":
                        tableName = "STLKeyCell";
                        break;
                    case "T":
                        tableName = "STLTextCell";
                        break;
                    case "N":
                        tableName = "STLLocationCell";
                        break;
                }
                NSView view = tableView.MakeView(tableName, this);

                // The language cell is an NSImageView and the other cells are NSTextFields; each
                // as-cast gives null for the other kind of cell, and only the matching one is used
                // below.
                NSImageView imageCell = view as NSImageView;
                NSTextField textCell = view as NSTextField;

                switch (tableColumn.Identifier)
                {
                    case "L":
                        // Cells are reused, so the flag image from the row they showed before is
                        // disposed before the new one is set.
                        var im = imageCell.Image;
                        if (im != null)
                        {
                            im.Dispose();
                        }
                        imageCell.Image = BRADATO.WarehouseTableDelegate.FlagImageFromStringTableLocale(item.Language);
                        break;
                    case "K":
                        // The cell shows KeyText, while sorting on the Key column orders by the
                        // Key property.
                        textCell.StringValue = item.KeyText;

                        break;
                    case "T":
                        textCell.StringValue = item.Text;
                        break;
                    case "N":
                        textCell.StringValue = item.Location;
                        break;
                }

                return view;
            }

            public override void SelectionDidChange(NSNotification notification)
            {
                NSTableView tableView = (NSTableView)notification.Object;
                if (tableView.SelectedRowCount < 1)
                {
                    // An empty table selection clears the view model's selection with an empty
                    // sequence rather than null.
                    this.vc.ViewModel.SelectedItems = Enumerable.Empty<StringTableSearchViewModelItem>();
                }
                else
                {
                    // Selected row indices are mapped onto the current sorted Items, and indices
                    // with no item are filtered out. The sequence is lazy, so the lookup happens
                    // when the view model enumerates it.
                    this.vc.ViewModel.SelectedItems = tableView.SelectedRows.ToArray().Select(x => this.vc.Items.ElementAtOrDefault((int)x)).Where(x => x != null);
                }
            }
        }
        public class ItemTableSource : NSTableViewDataSource
        {
            StringTableLookupViewController vc;

            public ItemTableSource(StringTableLookupViewController vc)
            {
                this.vc = vc;
            }

            public override nint GetRowCount(NSTableView tableView)
            {
                // Counts the cached, sorted array; reading it rebuilds the cache after it has been
                // cleared.
                return this.vc.Items.Count();
            }

            public override void SortDescriptorsChanged(NSTableView tableView, NSSortDescriptor[] oldDescriptors)
            {
                // A click on a column header comes through here, and the SortDescriptors setter
                // clears the cache and reloads the table in the new order.
                this.vc.SortDescriptors = tableView.SortDescriptors;
            }
        }

    }
}
