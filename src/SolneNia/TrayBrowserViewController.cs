using System;
using System.Linq;
using System.Reactive.Linq;

using AppKit;

using CoreGraphics;

using Foundation;

using SolneNia.Core;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Tools.MyLibrary;
using SolneNia.Util;

namespace SolneNia
{
	/// <summary>
	/// Browses saved tray items in a wrapping grid, and lists the characters of the selected item
	/// in a side table with an export row action. It is the data source and delegate for both
	/// views.
	/// </summary>
	[Register("TrayBrowserViewController")]
	public class TrayBrowserViewController
		: NSViewController, INSCollectionViewDataSource, INSCollectionViewDelegate, INSTableViewDataSource, INSTableViewDelegate
	{
		#region Outlets

		[Outlet]
		NSImageView tray_item_image_preview { get; set; }

		[Outlet]
		NSTableView tray_item_sub_list { get; set; }

		[Outlet]
		NSCollectionView TrayItemCollectionView { get; set; }

		#endregion

		#region Private Fields

		/// <summary>
		/// Held through the ViewModel property, so the PropertyChanged handler moves along with
		/// each assignment.
		/// </summary>
		private MyLibraryVM viewModel;

		/// <summary>
		/// Set from the background loading callback, so a second ViewDidAppear does not load the
		/// tray again.
		/// </summary>
		private bool initialized;

		#endregion

		#region Constructors

		public TrayBrowserViewController(IntPtr handle)
			: base(handle)
		{
		}

		#endregion

		#region Overrides

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			// Setup the collection view for displaying packages
			TrayItemCollectionView.WeakDelegate = this;
			TrayItemCollectionView.DataSource = this;

			// Each grid item is 150 by 170 points.
			var layout = new BRADATO.CollectionViewWrapLayout();
			layout.ItemSize = new CGSize(150, 170);

			TrayItemCollectionView.Selectable = true;
			TrayItemCollectionView.AllowsMultipleSelection = false;
			TrayItemCollectionView.CollectionViewLayout = layout;

			// Weak data source and delegate are used because this controller implements the table
			// protocols through exported selectors.
			tray_item_sub_list.WeakDataSource = this;
			tray_item_sub_list.WeakDelegate = this;

		}

		#endregion

		#region Properties

		public IWindow Window => View.Window as IWindow;

		#endregion

		/// <summary>
		/// The view model is created here rather than in ViewDidLoad because it needs the window,
		/// which is only set once the view appears.
		/// </summary>
		public override void ViewDidAppear()
		{
			base.ViewDidAppear();

			// If not initialized
			if (!initialized)
			{
				// Create the view model
				ViewModel = new MyLibraryVM(Window);

				// Run loading in the background
				Window.BeginLoading(Strings.generic_loading, () =>
				{
					// Loads the tray information
					ViewModel.LoadTray();

					// Set flag
					initialized = true;

					// Update UI on main thread
					BeginInvokeOnMainThread(() =>
					{
						// Reload items
						TrayItemCollectionView.ReloadData();
					});
				});
			}

			// Set window title
			View.Window.Title = Strings.tools_tray;
		}

		#region NSTableView DataSource

		[Export("tableView:viewForTableColumn:row:")]
		public NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
		{
			// If no tray item is selected this line throws, so it relies on the row count being
			// zero while none is selected.
			var sim = SelectedTrayItem.Sims.ElementAtOrDefault((int)row);

			// Create reusable cell
			var view = tableView.MakeView("TraySimItemCell", this);

			// If the view is a TraySimItemCell, assign it the sim view model
			if ((view as TraySimItemCell) is TraySimItemCell cell && cell != null)
			{
				cell.ViewModel = sim;
			}

			// Return the cell view
			return view;
		}

		/// <summary>
		/// Clears the cell's view model when its row leaves the table, which also unhooks the
		/// cell's menu handler.
		/// </summary>
		[Export("tableView:didRemoveRowView:forRow:")]
		public void DidRemoveRowView(NSTableView tableView, NSTableRowView rowView, nint row)
		{
			// Unassing view model
			foreach (var item in rowView.Subviews.OfType<TraySimItemCell>())
				item.ViewModel = null;
		}

		/// <summary>
		/// Offers a single export action for rows that map to a character. Out-of-range rows and an
		/// empty selection get no actions.
		/// </summary>
		[Export("tableView:rowActionsForRow:edge:")]
		public NSTableViewRowAction[] RowActions(NSTableView tableView, nint row, NSTableRowActionEdge edge)
		{
			var trayItem = SelectedTrayItem;
			if (trayItem == null)
				return new NSTableViewRowAction[0];

			var sim = trayItem.Sims.ElementAtOrDefault((int)row);
			if (sim == null)
				return new NSTableViewRowAction[0];

			// Create the export action
			var exp = NSTableViewRowAction.FromStyle(NSTableViewRowActionStyle.Regular, "Export .SimInfo", (a, index) =>
			{
				// Save the siminfo file
				sim.SaveSimInfo.Execute(sim);
			});

			// Return the export action
			return new[] { exp };
		}

		[Export("tableViewSelectionDidChange:")]
		public void SelectionDidChange(NSNotification notification)
		{
			// This writes the chosen character whenever a tray item is selected, including the
			// first choice.
			if (ViewModel?.SelectedTrayItem != null)
				ViewModel.SelectedTrayItem.SelectedSim = ViewModel.SelectedTrayItem.Sims.ElementAtOrDefault((int)tray_item_sub_list.SelectedRow);
		}

		[Export("numberOfRowsInTableView:")]
		public nint GetRowCount(NSTableView tableView)
		{
			// With no tray item selected, the table reports zero rows.
			return SelectedTrayItem?.Sims?.Count ?? 0;
		}

		[Export("selectionShouldChangeInTableView:")]
		public bool SelectionShouldChange(NSTableView tableView) => true;

		#endregion

		#region Properties

		public MyLibraryVM ViewModel
		{
			get => viewModel;
			set
			{
				// If there is a view model, unassign events
				if (viewModel != null)
					viewModel.PropertyChanged -= ViewModel_PropertyChanged;

				// Set view model
				viewModel = value;

				// If there is a view model, assign events
				if (viewModel != null)
					viewModel.PropertyChanged += ViewModel_PropertyChanged;
			}
		}

		/// <summary>
		/// Mirrors the view model's selection. It is set from ViewModel_PropertyChanged, not by the
		/// grid directly.
		/// </summary>
		private TrayItemVM selectedTrayItem;
		public TrayItemVM SelectedTrayItem
		{
			get => selectedTrayItem;
			// Clearing the selection to null leaves the old table rows and preview image in place.
			set
			{
				// Backup
				var backup = selectedTrayItem;

				// Set
				selectedTrayItem = value;

				// Reload sims and preview image
				if (selectedTrayItem != null)
				{
					tray_item_sub_list.ReloadData();
					tray_item_image_preview.Image = selectedTrayItem.Image.Bitmap.ToNSImage();
				}
			}
		}

		#endregion

		#region NSCollectionView DataSource

		public NSCollectionViewItem GetItem(NSCollectionView collectionView, NSIndexPath indexPath)
		{
			// Get the view model which corresponds to this trayItem.
			var trayItem = ViewModel.TrayItems.ElementAtOrDefault((int)indexPath.Item);

			// Create a reusable tray cell
			var cell = (TrayCollectionViewItem)collectionView.MakeItem("TrayCollectionViewItem", indexPath);

			// Assign the view model to cell
			cell.ViewModel = trayItem;

			// Return the cell for display
			return cell;
		}

		public nint GetNumberofItems(NSCollectionView collectionView, nint section)
		{
			// Reports zero items until the view model exists, which covers the grid before loading
			// finishes.
			return viewModel?.TrayItems?.Count ?? 0;
		}

		[Export("collectionView:shouldSelectItemsAtIndexPaths:")]
		public NSSet ShouldSelectItems(NSCollectionView collectionView, NSSet indexPaths) => indexPaths;

		/// <summary>
		/// Single selection is enforced, so only the first index path matters. The view model then
		/// raises PropertyChanged, which updates the table and preview.
		/// </summary>
		[Export("collectionView:didSelectItemsAtIndexPaths:")]
		public void ItemsSelected(NSCollectionView collectionView, NSSet indexPaths)
		{
			// Update SelectedTrayItem property
			var idx = (from x in indexPaths.OfType<NSIndexPath>() select ViewModel.TrayItems.ElementAtOrDefault((int)x.Item)).ToList();

			ViewModel.SelectedTrayItem = idx.FirstOrDefault();
		}

		[Export("collectionView:didDeselectItemsAtIndexPaths:")]
		public void ItemsDeselected(NSCollectionView collectionView, NSSet indexPaths)
		{
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Routes view model selection changes to the local SelectedTrayItem, which reloads the
		/// table and the preview.
		/// </summary>
		private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Check if property changed
			if (e.PropertyName == nameof(MyLibraryVM.SelectedTrayItem))
				SelectedTrayItem = ViewModel.SelectedTrayItem;
		}

		#endregion
	}
}
