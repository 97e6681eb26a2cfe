/*
 * Lets the user collect package files for merging, through the add button or by dropping files on
 * the table, and shows merge progress. The nested data source and delegate read the controller's
 * view model, whose Packages list gives the row count, cell text and selection flags. View model
 * events reach the UI through handlers that the ViewModel setter moves from one model to the next.
 * Button command bindings last from each appearance to the next disappearance.
 */
using AppKit;
using Foundation;
using BRADATO.UI.Core;
using SolneNia.ViewModels;
using System;
using System.IO;
using System.Linq;
using System.Reactive.Concurrency;

namespace SolneNia {
	[Register("PackageMergeViewController")]
	public class PackageMergeViewController : NSViewController, IPackageMergeDialog, IHasWindow {

		/// <summary>
		/// Data source that counts rows from the view model and passes dropped file paths to it.
		/// </summary>
		public class PackageMergeFileTableSource : NSTableViewSource {

			PackageMergeViewController vc;

			public PackageMergeFileTableSource(PackageMergeViewController vc) {
				this.vc = vc;
			}

			public override nint GetRowCount(NSTableView tableView) {
				// Reports zero rows until a view model exists, which ViewWillAppear creates.
				return vc.ViewModel?.Packages.Count ?? 0;
			}

			/// <summary>
			/// Every drag over the table is offered as a copy; AcceptDrop does the filtering.
			/// </summary>
			public override NSDragOperation ValidateDrop(NSTableView tableView, NSDraggingInfo info, nint row, NSTableViewDropOperation dropOperation) {

				var pboard = info.DraggingPasteboard;
				var options = new NSDictionary();
				pboard.ReadObjectsForClasses(new ObjCRuntime.Class[] { new ObjCRuntime.Class(typeof(NSUrl)) }, options);
				return NSDragOperation.Copy;
			}

			public override bool AcceptDrop(NSTableView tableView, NSDraggingInfo info, nint row, NSTableViewDropOperation dropOperation) {

				var pboard = info.DraggingPasteboard;
				var options = new NSDictionary();
				var items = pboard.ReadObjectsForClasses(new ObjCRuntime.Class[] { new ObjCRuntime.Class(typeof(NSUrl)) }, options);

				// Keeps only file URLs, as paths: dropping three files and one web link passes
				// three paths to AddPackages.
				var urls = items.OfType<NSUrl>()
					.Where(x => x.IsFileUrl)
					.Select(x => x.FilePathUrl.Path)
					.ToArray();

				vc.ViewModel.AddPackages(urls);
				return true;

			}
		}

		/// <summary>
		/// Delegate that fills each cell and mirrors the table selection into the packages'
		/// IsSelected flags.
		/// </summary>
		public class PackageMergeFileTableDelegate : NSTableViewDelegate {

			PackageMergeViewController vc;

			public PackageMergeFileTableDelegate(PackageMergeViewController vc) {
				this.vc = vc;
			}

			public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn,  nint row) {
				// Expects the nib to provide a PackageMergeCellView under this identifier.
				var view = (PackageMergeCellView)tableView.MakeView("MergePackageCell", this);
				var package = vc.ViewModel.Packages[(int)row];
				view.StringValue = package.Filename;
				return view;
			}

			public override void SelectionDidChange(NSNotification notification) {
				// Rebuilds every package's flag from the full selection: with four packages and
				// rows 0 and 2 selected, packages 0 and 2 become selected and 1 and 3 are cleared.
				var selected = ((NSTableView)notification.Object).SelectedRows.ToArray().Select(x => (int)x).ToArray();
				for(var i = 0; i < vc.viewModel.Packages.Count; i++) {
					vc.viewModel.Packages[i].IsSelected = selected.Contains(i);
				}
			}
		}

		public PackageMergeViewController(IntPtr handle) : base(handle) {
		}

		public override void ViewDidLoad() {
			base.ViewDidLoad();

			package_list.Source = new PackageMergeFileTableSource(this);
			package_list.Delegate = new PackageMergeFileTableDelegate(this);
			package_list.BackgroundColor = NSColor.Clear;

			/* Drag and drop support */
			package_list.RegisterForDraggedTypes(new string[] { MobileCoreServices.UTType.FileURL });

			progress_bar.Hidden = true;

		}

		public override void ViewWillAppear() {
			base.ViewWillAppear();

			// The view model is created only on first appearance, so the package list survives the
			// window being hidden and shown again.
			if (ViewModel == null) {
				Window = View.Window as IWindow;
				ViewModel = new PackageMergeViewModel(this);
			}

			// Bindings are made on every appearance and removed in ViewDidDisappear, keeping one
			// binding per button.
			add_button.BindCommand(ViewModel.AddCommand, null);
			remove_button.BindCommand(ViewModel.RemoveCommand, null);
			merge_button.BindCommand(ViewModel.MergeCommand, null);

			Localization.LanguageChanged += Localization_LanguageChanged;
			UpdateLabels();
		}

		public override void ViewDidDisappear() {
			base.ViewDidDisappear();

			add_button.UnbindCommand();
			remove_button.UnbindCommand();
			merge_button.UnbindCommand();

			Localization.LanguageChanged -= Localization_LanguageChanged;
		}

		void Localization_LanguageChanged(object sender, EventArgs e) {
			// Label updates are queued onto the main thread, whichever thread raises the language
			// event.
			BeginInvokeOnMainThread(UpdateLabels);
		}

		void UpdateLabels() {

			// The title is set only once the view is in a window; the button titles are updated
			// regardless.
			if (View.Window != null)
				View.Window.Title = Resources.Strings.tools_merge_title;

			merge_button.Title = Resources.Strings.main_merge;
			add_button.Title = Resources.Strings.main_add;
			remove_button.Title = Resources.Strings.main_remove;
		}

		PackageMergeViewModel viewModel;
		public PackageMergeViewModel ViewModel {
			get => viewModel;
			set {
				// Returning on the same instance avoids subscribing twice; otherwise handlers move
				// from the old model to the new one.
				if (viewModel == value) return;
				if (viewModel != null) {
					viewModel.PropertyChanged -= ViewModel_PropertyChanged;
					viewModel.Packages.CollectionChanged -= Packages_CollectionChanged;
				}
				viewModel = value;
				if (viewModel != null) {
					viewModel.PropertyChanged += ViewModel_PropertyChanged;
					viewModel.Packages.CollectionChanged += Packages_CollectionChanged;
				}
			}
		}

		void Packages_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			package_list.ReloadData();
		}

		void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			// Only these three properties touch the UI, each on the main thread; other property
			// changes are ignored.
			switch(e.PropertyName) {
				case nameof(ViewModel.Percent):
					BeginInvokeOnMainThread(() => { progress_bar.DoubleValue = (double)ViewModel.Percent; });
					break;
				case nameof(ViewModel.Merging):
					BeginInvokeOnMainThread(() => { progress_bar.Hidden = !ViewModel.Merging; });
					break;
				case nameof(ViewModel.CanMerge):
					// Refreshing the binding lets the merge button pick up the new CanMerge state.
					BeginInvokeOnMainThread(() => { merge_button.RefreshCommandBindings(); });
					break;
			}
		}

		public IWindow Window { get; set; }

		[Outlet]
		NSButton add_button { get; set; }

		[Outlet]
		NSView container { get; set; }

		[Outlet]
		NSTextField description_text { get; set; }

		[Outlet]
		NSButton merge_button { get; set; }

		[Outlet]
		NSTableView package_list { get; set; }

		[Outlet]
		NSProgressIndicator progress_bar { get; set; }

		[Outlet]
		NSButton remove_button { get; set; }

		/// <summary>
		/// Disposes and nulls each outlet that is set, so repeating the call does nothing.
		/// </summary>
		void ReleaseDesignerOutlets() {
			if (container != null) {
				container.Dispose();
				container = null;
			}
			if (progress_bar != null) {
				progress_bar.Dispose();
				progress_bar = null;
			}
			if (add_button != null) {
				add_button.Dispose();
				add_button = null;
			}
			if (description_text != null) {
				description_text.Dispose();
				description_text = null;
			}
			if (merge_button != null) {
				merge_button.Dispose();
				merge_button = null;
			}
			if (package_list != null) {
				package_list.Dispose();
				package_list = null;
			}
			if (remove_button != null) {
				remove_button.Dispose();
				remove_button = null;
			}
		}

	}
}
