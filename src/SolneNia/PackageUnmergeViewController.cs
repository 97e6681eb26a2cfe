/*
 * Drives a window that splits a merged package back into an output folder. A fresh view model is
 * created each time the view appears and cleared when it disappears. While one is attached,
 * changes to its busy flag and two paths are marshalled to the main thread and redrawn by
 * UpdateUI. Three buttons forward clicks to the view model's commands; their handlers are attached
 * on appearance and detached on disappearance, and labels are reapplied when the language changes.
 */
using System;
using AppKit;
using Foundation;
using BRADATO.UI.Core;
using SolneNia.Core;
using SolneNia.Resources;
using SolneNia.ViewModels;

namespace SolneNia {
	[Register("PackageUnmergeViewController")]
	public class PackageUnmergeViewController : NSViewController {

        private PackageUnmergeViewModel viewModel;

        public PackageUnmergeViewController(IntPtr handle) : base(handle) {
        }

        public PackageUnmergeViewModel ViewModel {
            get => viewModel;
            set {
                // Setting the same instance does nothing; otherwise the handler moves from the old
                // model to the new one, so setting null detaches it.
                if (viewModel == value) return;
                if (viewModel != null) ViewModel.PropertyChanged -= OnViewModelPropertyChanged;
                viewModel = value;
                if (viewModel != null) viewModel.PropertyChanged += OnViewModelPropertyChanged;
            }
        }

        public void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            switch (e.PropertyName) {
                // Any of these three properties redraws the whole UI, including whether unmerge
                // can run.
                case nameof(ViewModel.IsBusy):
                case nameof(ViewModel.MergedPackagePath):
                case nameof(ViewModel.OutputPath):
                    // The null check covers a change queued just before ViewDidDisappear cleared
                    // the view model.
                    BeginInvokeOnMainThread(() => { if (ViewModel != null) UpdateUI(); });
                    break;
            }
        }

        public void UpdateUI() {
            path_control_merged_package.StringValue = ViewModel.MergedPackagePath ?? string.Empty;
            path_control_unmerged_folder.StringValue = ViewModel.OutputPath ?? string.Empty;

            // The progress indicator is visible and animating exactly while the view model is
            // busy.
            progress_bar_unmerge.Hidden = !ViewModel.IsBusy;
            if (ViewModel.IsBusy) progress_bar_unmerge.StartAnimation(this);
            else progress_bar_unmerge.StopAnimation(this);

            // The button's enabled state is set only here, so it follows CanExecute after one of
            // the three watched properties changes or the view appears.
            button_unmerge.Enabled = ViewModel.UnmergeCommand.CanExecute(null);
        }

		public override void ViewWillAppear() {
			base.ViewWillAppear();

            // A new view model on every appearance, so paths chosen earlier are not kept; the
            // window goes through an 'as' cast, so a window of another type gives null.
            ViewModel = new PackageUnmergeViewModel(View.Window as BRADATOWindow);

            // Handlers are added here and removed in ViewDidDisappear, so repeated appearances do
            // not fire a click twice.
            button_unmerge.Activated += OnUnMergeButton;
            button_browse_merged_package.Activated += OnBrowsePackageButton;
            button_browse_unmerged_package.Activated += OnBrowseFolderButton;

            Localization.LanguageChanged += OnLanguageChanged;
            UpdateLabels();
            // UpdateUI is called directly because no property change from the new view model has
            // been observed yet.
            UpdateUI();
        }

        public override void ViewDidDisappear() {
            base.ViewDidDisappear();

            // Clearing the view model also unsubscribes from its property changes, through the
            // setter.
            ViewModel = null;

            button_unmerge.Activated -= OnUnMergeButton;
            button_browse_merged_package.Activated -= OnBrowsePackageButton;
            button_browse_unmerged_package.Activated -= OnBrowseFolderButton;

            Localization.LanguageChanged -= OnLanguageChanged;
        }

        public void UpdateLabels() {
            label_merged_package.StringValue = Strings.tools_unmerge_merged_package;
            label_unmerged_folder.StringValue = Strings.tools_unmerge_output_folder;
            button_unmerge.Title = Strings
                .tools_unmerge_unmerge_button;
            // Requires View.Window to be set; this method is called from ViewWillAppear and on
            // each language change.
            View.Window.Title = Strings
                .menu_tools_unmerge_packages;
            button_browse_merged_package.Title = Strings.asset_paths_browse;
            button_browse_unmerged_package.Title = Strings.asset_paths_browse;
        }

        void OnLanguageChanged(object sender, EventArgs e) {
            UpdateLabels();
        }

        /// <summary>
        /// Runs the command without checking CanExecute; UpdateUI disables the button when the
        /// command cannot run.
        /// </summary>
        void OnUnMergeButton(object sender, EventArgs e) {
            ViewModel.UnmergeCommand.Execute(null);
        }

        /// <summary>
        /// The browse buttons leave file and folder choice to the view model; a new path is shown
        /// once the view model raises a change for it.
        /// </summary>
        void OnBrowsePackageButton(object sender, EventArgs e) {
            ViewModel.SelectMergedPackageCommand.Execute(null);
        }

        void OnBrowseFolderButton(object sender, EventArgs e) {
            ViewModel.SelectOutputPathCommand.Execute(null);
        }

        [Outlet]
        NSButton button_browse_merged_package { get; set; }

        [Outlet]
        NSButton button_browse_unmerged_package { get; set; }

        [Outlet]
        NSButton button_unmerge { get; set; }

        [Outlet]
        NSTextField label_merged_package { get; set; }

        [Outlet]
        NSTextField label_unmerged_folder { get; set; }

        [Outlet]
        NSTextField path_control_merged_package { get; set; }

        [Outlet]
        NSTextField path_control_unmerged_folder { get; set; }

        [Outlet]
        NSProgressIndicator progress_bar_unmerge { get; set; }

        /// <summary>
        /// Disposes and nulls each connected outlet; outlets that are unset are skipped.
        /// </summary>
        void ReleaseDesignerOutlets() {
            if (button_browse_merged_package != null) {
                button_browse_merged_package.Dispose();
                button_browse_merged_package = null;
            }
            if (button_browse_unmerged_package != null) {
                button_browse_unmerged_package.Dispose();
                button_browse_unmerged_package = null;
            }
            if (button_unmerge != null) {
                button_unmerge.Dispose();
                button_unmerge = null;
            }
            if (label_merged_package != null) {
                label_merged_package.Dispose();
                label_merged_package = null;
            }
            if (label_unmerged_folder != null) {
                label_unmerged_folder.Dispose();
                label_unmerged_folder = null;
            }
            if (path_control_merged_package != null) {
                path_control_merged_package.Dispose();
                path_control_merged_package = null;
            }
            if (path_control_unmerged_folder != null) {
                path_control_unmerged_folder.Dispose();
                path_control_unmerged_folder = null;
            }
            if (progress_bar_unmerge != null) {
                progress_bar_unmerge.Dispose();
                progress_bar_unmerge = null;
            }
        }

    }
}
