/*
 * Runs a sheet in which the user picks one animation clip from a view model's filtered list. The
 * table's data source and delegate reach the rows through the IClipPickerViewController interface,
 * which reads the cached Items array and writes the picked row through SelectedClip into the view
 * model. Typing in the search field sets SearchText; when the view model reports new
 * FilteredItems, the cache is dropped and the table is reloaded on the main thread. Next closes
 * the sheet with OK and Cancel closes it with Cancel.
 */
using Foundation;
using System;
using System.ComponentModel;
using System.Linq;
using AppKit;
using SolneNia.Shared.ViewModels;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;

namespace SolneNia
{
    [Register("EAClipOverrideCloneViewController")]
    public partial class EAClipOverrideCloneViewController : NSViewController, IClipPickerViewController
    {
        private AnimationPickerViewModel viewModel;
        /// <summary>
        /// Cache of the rows shown in the table; null means it must be rebuilt from FilteredItems
        /// on the next read.
        /// </summary>
        AnimationItem[] items;
        #region constructors
        public EAClipOverrideCloneViewController(IntPtr handle) : base(handle)
        {
        }
        #endregion

        public AnimationPickerViewModel ViewModel
        {
            get => this.viewModel;
            set
            {
                // No equality check here: assigning the same instance removes the handler and then
                // adds it back, so it still ends up subscribed once.
                if (this.viewModel != null)
                    this.viewModel.PropertyChanged -= this.ViewModel_PropertyChanged;

                this.viewModel = value;

                if (this.viewModel != null)
                    this.viewModel.PropertyChanged += this.ViewModel_PropertyChanged;
            }
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Both helpers keep a reference back to this controller and read rows through Items on
            // every call.
            this.ClipTableView.Delegate = new ClipListTableDelegate(this);
            this.ClipTableView.DataSource = new ClipListTableSource(this);

        }

        #region localization 
        public void TranslateView()
        {
            this.NextButton.Title = Resources.Strings.main_next_button;
            this.CancelButton.Title = Resources.Strings.main_cancel;
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            this.InvokeOnMainThread(this.TranslateView);
        }
        #endregion
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            // Paired with the removals in ViewDidDisappear, so each appearance adds exactly one
            // handler per control.
            this.NextButton.Activated += this.NextClicked;
            this.SearchFIeld.WatchTextField(this.SearchField_Activated);
            this.CancelButton.Activated += this.DoneButton_Activated;
            Localization.LanguageChanged += this.Localization_LanguageChanged;

            this.TranslateView();
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            this.NextButton.Activated  -= this.NextClicked;
            this.SearchFIeld.UnWatchTextField();
            this.CancelButton.Activated -= this.DoneButton_Activated;
            Localization.LanguageChanged -= this.Localization_LanguageChanged;
        }
        public AnimationItem[] Items
        {
            get
            {
                if (this.items == null)
                {
                    // Entries in FilteredItems that are not AnimationItem are dropped, so row
                    // indices count only the AnimationItem entries; a non-null ViewModel is
                    // required here.
                    this.items = this.ViewModel.FilteredItems.OfType<AnimationItem>().ToArray();
                }
                return this.items;
            }
            set
            {
                this.items = value;
            }
        }

      

        public void NextClicked(object sender, EventArgs e)
        {
            // The sheet parent gets an OK result, and OrderOut then takes the sheet window off
            // screen.
            this.View.Window.SheetParent.EndSheet(this.View.Window, NSModalResponse.OK);
            this.View.Window.OrderOut(this.View.Window.SheetParent);
        }

        public AnimationItem SelectedClip
        {
            // The as-cast gives null when the view model's selection is not an AnimationItem.
            get => this.ViewModel.SelectedItem as AnimationItem;
            set => this.ViewModel.SelectedItem = value;
        }

        private void SearchField_Activated(object sender, EventArgs e)
        {
            this.ViewModel.SearchText = this.SearchFIeld.StringValue;
        }

        private void DoneButton_Activated(object sender, EventArgs e)
        {
            this.View.Window.SheetParent.EndSheet(this.View.Window, NSModalResponse.Cancel);
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AnimationPickerViewModel.FilteredItems))
            {
                // The cache is cleared right away on the raising thread, and the queued reload
                // then rebuilds it through the Items getter; the null-conditional skips the reload
                // when the outlet is not connected.
                this.items = null;
                this.BeginInvokeOnMainThread(() =>
                {
                    this.ClipTableView?.ReloadData();

                });
            }
        }
    }

    public class ClipListTableSource : NSTableViewDataSource
    {
        IClipPickerViewController vc;
        public ClipListTableSource(IClipPickerViewController vc)
        {
            this.vc = vc;
        }

        public override nint GetRowCount(NSTableView tableView)
        {
            // Row count and row lookup both use the same Items cache, so indices handed to
            // GetViewForItem stay within range.
            return this.vc.Items.Count();
        }


    }

    public class ClipListTableDelegate : NSTableViewDelegate
    {
        IClipPickerViewController vc;
        public ClipListTableDelegate(IClipPickerViewController vc)
        {
            this.vc = vc;
        }

        public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            // ElementAt throws for an index past the end; rows come from GetRowCount over the same
            // array.
            AnimationItem item = this.vc.Items.ElementAt((int)row);
            // The cell is reused by its storyboard identifier and must be an NSTableCellView; a
            // null Name is shown as an empty string.
            NSTableCellView view = (NSTableCellView)tableView.MakeView("EAClipExportTableViewItemId", this);
            view.TextField.StringValue = item.Name ?? string.Empty;
            return view;
        }


        public override void SelectionDidChange(NSNotification notification)
        {
            NSTableView tableView = (NSTableView)notification.Object;
            // If no row is selected, SelectedRow is -1 and the selected clip is cleared; a row count of 0
            // always goes down this path.
            var item = this.vc.Items.ElementAtOrDefault((int)tableView.SelectedRow);
            // Goes through SelectedClip, so the choice is stored directly on the view model's
            // SelectedItem.
            this.vc.SelectedClip = item;
        }
    }

}
