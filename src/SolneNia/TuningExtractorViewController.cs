/*
 * Tuning export window: a table lists the filtered items of a TuningExportViewModel, checkboxes
 * write export options back to it, a search field sets its filter, and two buttons are bound to
 * its export commands. The table reads Items, a snapshot array taken from Filtered when the view
 * model is assigned and each time it reports Filtered changed. Row count, cell views and selection
 * all index that snapshot. ViewModel must be assigned before the view appears; controls are wired
 * in ViewWillAppear and unwired in ViewWillDisappear.
 */
using System;
using Foundation;
using AppKit;
using CoreGraphics;
using System.Reactive.Concurrency;
using SolneNia.ViewModels.Tools;
using System.Linq;
using SolneNia.Resources;
using SolneNia.Shared;
using System.Reactive.Linq;
using SolneNia.ViewModels;
using System.ComponentModel;
using SolneNia.ViewModels.Generic;
using AppModel = SolneNia.Shared.AppModel;

namespace SolneNia
{
    [Register ("TuningExtractorViewController")]
    public partial class TuningExtractorViewController : NSViewController, INSTableViewDataSource, INSTableViewDelegate
    {
        TuningExportViewModel _viewModel;

        public TuningExtractorViewController (IntPtr handle) : base (handle)
        {
        }

        /// <summary>
        /// Empty until a view model is assigned, so the table reports zero rows before then.
        /// </summary>
        TuningExportItemViewModel [] Items = new TuningExportItemViewModel[0];

        public TuningExportViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                // Moves the PropertyChanged handler to the new view model, then takes a fresh
                // snapshot of Filtered and reloads; the table_view outlet must already be loaded.
                if (_viewModel != null)
                    ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                _viewModel = value;
                if (_viewModel != null)
                    ViewModel.PropertyChanged += ViewModel_PropertyChanged;

                Items = ViewModel.Filtered.ToArray ();

                table_view.ReloadData ();
            }
        }

        private void ViewModel_PropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            // The table is enabled only while ExportAll is off. A Filtered change replaces the
            // snapshot before reloading, so rows always match the array they index.
            switch (e.PropertyName) {
            case nameof (TuningExportViewModel.ExportAll):
                table_view.Enabled = !ViewModel.ExportAll; 
                break;
            case nameof (TuningExportViewModel.Filtered):
                Items = ViewModel.Filtered.ToArray ();

                table_view.ReloadData ();
                break;
            }
        }

        void Extract_All_Activated (object sender, EventArgs e)
        {
            // Comparing with true yields a plain bool, so any result other than true counts as
            // unchecked.
            ViewModel.ExportAll = extract_all.GetChecked () == true;
        }

        void UseFolders_Activated (object sender, EventArgs e)
        {
            ViewModel.UseSubfolders = use_subfolders.GetChecked () == true;
        }

        void EA_Naming_Activated (object sender, EventArgs e)
        {
            ViewModel.UseEANaming = use_ea_naming.GetChecked () == true;
        }

        void IncludeClass_Activated (object sender, EventArgs e)
        {
            ViewModel.IncludeClass = include_class.GetChecked () == true;
        }

        #region UI/View binding
        public override void ViewDidLoad ()
        {
            base.ViewDidLoad ();

            table_view.WeakDataSource = this;
            table_view.WeakDelegate = this;
        }

        public override void ViewWillAppear ()
        {
            base.ViewWillAppear ();

            // Checkboxes take the view model's values before their handlers are attached, so they
            // open showing its current state.
            extract_all.SetChecked (ViewModel.ExportAll);
            use_ea_naming.SetChecked (ViewModel.UseEANaming);
            use_subfolders.SetChecked (ViewModel.UseSubfolders);
            include_class.SetChecked (ViewModel.IncludeClass);

            export_button.BindCommand (_viewModel.ExportCommand);
            add_to_current_package.BindCommand (_viewModel.ExportCurrentCommand);

            extract_all.Activated += Extract_All_Activated;
            use_subfolders.Activated += UseFolders_Activated;
            use_ea_naming.Activated += EA_Naming_Activated;
            tuning_search.Activated += Tuning_Search_Activated;
            include_class.Activated += IncludeClass_Activated;

            Localization.LanguageChanged += Localization_LanguageChanged;

            Localize ();
        }

        private void Tuning_Search_Activated (object sender, EventArgs e)
        {
            // Only the filter string is set here; the table refreshes when the view model reports
            // Filtered changed.
            ViewModel.Filter = tuning_search.StringValue;
        }

        private void Localization_LanguageChanged (object sender, EventArgs e)
        {
            Localize ();
        }

        private void Localize ()
        {
            // Sets the window title too, so the view must already be in a window when this runs.
            View.Window.Title = Strings.menu_tools_export_tuning;
            export_button.Title = Strings.editor_export;
            add_to_current_package.Title = Strings.editor_add_to_current_package;
        }

        public override void ViewWillDisappear ()
        {
            base.ViewWillDisappear ();

            export_button.UnbindCommand ();
            add_to_current_package.UnbindCommand ();

            extract_all.Activated -= Extract_All_Activated;
            use_subfolders.Activated -= UseFolders_Activated;
            use_ea_naming.Activated -= EA_Naming_Activated;
            tuning_search.Activated -= Tuning_Search_Activated;
            include_class.Activated -= IncludeClass_Activated;

            Localization.LanguageChanged -= Localization_LanguageChanged;
        }
        #endregion

        #region DataSource
        [Export ("numberOfRowsInTableView:")]
        public nint GetRowCount (NSTableView tableView)
        {
            return Items.Length;
        }

        [Export ("tableView:viewForTableColumn:row:")]
        public NSView GetViewForItem (NSTableView tableView, NSTableColumn tableColumn, nint row)
        {

            // The nib must hold a view with identifier TXInstanceView of type
            // TuningExportItemViewCell; the row indexes the same Items snapshot that GetRowCount
            // counted.
            var item = (TuningExportItemViewCell)tableView.MakeView ("TXInstanceView", this);
            item.SetModel (Items.ElementAtOrDefault ((int)row));
            return item;
        }
        #endregion

        #region Delegate
        [Export ("tableViewSelectionDidChange:")]
        public void SelectionDidChange (NSNotification notification)
        {
            var tableView = (NSTableView)notification.Object;

            // SelectedItems is rebuilt from scratch on each change so it mirrors the table. Rows
            // past the end of Items give null and are skipped: with two items and rows 0 and 2
            // selected, only item 0 is added.
            if (ViewModel != null) {
                ViewModel.SelectedItems.Clear ();

                foreach (var x in tableView.SelectedRows.ToArray ().Select (x => Items.ElementAtOrDefault ((int)x)).Where (x => x != null))
                    ViewModel.SelectedItems.Add (x);
            }
        }
        #endregion        
    }

    [Register ("TuningExportItemViewCell")]
    public partial class TuningExportItemViewCell : NSView
    {
        public TuningExportItemViewCell (IntPtr handle) : base (handle)
        {
        }

        internal void SetModel (TuningExportItemViewModel tuningExportItemViewModel)
        {
            Text.StringValue = tuningExportItemViewModel.DisplayName;
        }
    }
}
