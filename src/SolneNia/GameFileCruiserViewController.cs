/*
 * Hosts a window for browsing game resources. A CruiserViewModel holds the filter state and the
 * resource lists, and three child controllers show them: a table, a thumbnail grid and a resource
 * editor. The controller is the list source for the table and the thumbnail grid. It hands them
 * sorted arrays, which are cached in filtered and thumbs until the view model reports a change or
 * the sort changes. Button and text-field handlers push input into the view model or run its
 * commands, and change notifications come back to reload the children. It also feeds the type
 * collection view with the type options that match the search field.
 */
using Foundation;
using System;
using System.Linq;
using AppKit;
using CoreGraphics;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using SolneNia.ViewModels.Warehouse;
using BRADATO;
using SolneNia.Shared;
using SolneNia.Converters;

namespace SolneNia
{
	public partial class GameFileCruiserViewController : NSViewController, INSCollectionViewDataSource, ICruiserListSource, IWarehouseListSource
	{
		#region Warehouse UI List Source
		CruiserViewModel viewModel;

		NSSortDescriptor[] sortDescriptors;
		/// <summary>
		/// These hold sorted copies of ViewModel.Filtered and ViewModel.ThumbnailResources. Null
		/// means the copy is stale, and the next read of Resources or ThumbnailResources rebuilds
		/// it.
		/// </summary>
		WarehouseResourceViewModelBase[] filtered, thumbs;

		public CruiserViewModel ViewModel
		{
			get => viewModel; 
			// Moves the PropertyChanged subscription from the old view model to the new one, so
			// only the current one can trigger reloads. Assigning the same instance returns early,
			// so the handler is not added twice.
			set	{ 
				
				if(viewModel == value)
					return;

				if(viewModel != null)
					viewModel.PropertyChanged -= ViewModel_PropertyChanged;

				viewModel = value;

				if(viewModel != null)
					viewModel.PropertyChanged += ViewModel_PropertyChanged;
			}
		}

		/// <summary>
		/// The cached array is cleared before its child reloads, so the reload reads a freshly
		/// sorted copy. Filter and SelectedResource are copied into the filter field and the detail
		/// editor.
		/// </summary>
		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case nameof(CruiserViewModel.Filtered):
					filtered = null;

					TableView.Reload();

					break;

				case nameof(CruiserViewModel.ThumbnailResources):
					thumbs = null;

					ThumbnailView.Reload();

					break;

				case nameof(CruiserViewModel.Filter):
					FilterTextField.StringValue = ViewModel.Filter ?? string.Empty;

					break;

				case nameof(CruiserViewModel.SelectedResource):
					DetailView.SelectedResource = ViewModel.SelectedResource;

					break;
			}
		}

		/// <summary>
		/// The children are found by type among the child view controllers on every access. Each
		/// property yields null when no child of that type exists.
		/// </summary>
		public WarehouseTableViewController TableView => this.EnumerateChildViewControllers().OfType<WarehouseTableViewController>().FirstOrDefault();
		public WarehouseThumbnailListViewController ThumbnailView => this.EnumerateChildViewControllers().OfType<WarehouseThumbnailListViewController>().FirstOrDefault();

		public WarehouseResourceEditorViewController DetailView => this.EnumerateChildViewControllers().OfType<WarehouseResourceEditorViewController>().FirstOrDefault();

		public NSSortDescriptor[] SortDescriptors
		{
			get => sortDescriptors;
			// Only the table cache is cleared here. The thumbnail array keeps the order it was
			// built with until the thumbnail list itself changes.
			set {

				sortDescriptors = value;
				filtered = null;

				TableView.Reload();
			}
		}


		/// <summary>
		/// Sorting and copying happen on the first read after the cache is cleared. Later reads
		/// return the same array, so the table's repeated count and index lookups do not sort
		/// again.
		/// </summary>
		public IEnumerable<WarehouseResourceViewModelBase> Resources { get => (filtered = filtered ?? WarehouseTableSource.SortResources(ViewModel.Filtered, SortDescriptors).ToArray()); }

		public IEnumerable<WarehouseResourceViewModelBase> ThumbnailResources { get => (thumbs = thumbs ?? WarehouseTableSource.SortResources(ViewModel.ThumbnailResources, SortDescriptors).ToArray()); }

		public IEnumerable<WarehouseResourceViewModelBase> SelectedResources { get => ViewModel.SelectedResources; set => ViewModel.SelectedResources = value; }


		public WarehouseResourceViewModelBase SelectedResource { set => ViewModel.SelectedResource = value; }

		#endregion

		public GameFileCruiserViewController (IntPtr handle) : base (handle)
		{
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			View.Window.Title = "Game File Cruiser";

			// Setup runs only on the first appearance. The view model is created from the window
			// and the shared global files. The type grid gets a wrap layout of 200 by 20 cells and
			// this controller as its data source. Both lists are then pointed at this controller.
			if (ViewModel == null)
			{
				ViewModel = new CruiserViewModel(View.Window as IWindow, AppModel.Instance.GlobalFiles);

				var flowLayout = new CollectionViewWrapLayout();
				flowLayout.ItemSize = new CGSize(200, 20);

				type_collection_view.CollectionViewLayout = flowLayout;
				type_collection_view.DataSource = this;

				TableView.ViewModel = this;
				ThumbnailView.ViewModel = this;
			}

			// Handlers are attached on every appearance and detached in ViewDidDisappear, so each
			// appear and disappear pair leaves the subscriptions balanced.
			ClearTypesButton.Activated += ClearTypesButton_Activated;
			AllTypesButton.Activated += AllTypesButton_Activated;
			ClearFilterButton.Activated += ClearFilterButton_Activated;
			FilterButton.Activated += FilterButton_Activated;
			FilterTextField.Activated += FilterTextField_Activated;

			group_textfield.WatchTextField(Group_Textfield_Activated);
			instance_textfield.WatchTextField(Instance_Textfield_Activated);
			instance_suffix_textfield.WatchTextField(Instance_Suffix_Textfield_Activated);

			FilterTypeField.WatchTextField(TypeFilter_Activated);

			Localization.LanguageChanged += Localization_LanguageChanged;

			ExportButton.Activated += ExportButton_Activated;
			BatchExportButton.Activated += BatchExportButton_Activated;
			AddToPackageButton.Activated += AddToPackageButton_Activated;
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			ClearTypesButton.Activated -= ClearTypesButton_Activated;
			AllTypesButton.Activated -= AllTypesButton_Activated;
			ClearFilterButton.Activated -= ClearFilterButton_Activated;
			FilterButton.Activated -= FilterButton_Activated;
			FilterTextField.Activated -= FilterTextField_Activated;

			group_textfield.UnWatchTextField();
			instance_textfield.UnWatchTextField();
			instance_suffix_textfield.UnWatchTextField();

			FilterTypeField.UnWatchTextField();

			Localization.LanguageChanged -= Localization_LanguageChanged;

			ExportButton.Activated -= ExportButton_Activated;
			BatchExportButton.Activated -= BatchExportButton_Activated;
			AddToPackageButton.Activated -= AddToPackageButton_Activated;
		}

		private void AddToPackageButton_Activated(object sender, EventArgs e)
		{
			var window = ViewModel.Window;

			ViewModel.AddToPackageCommand.Execute(null);
		}

		private void BatchExportButton_Activated(object sender, EventArgs e)
		{
			ViewModel.ExportResourceBatchCommand.Execute(null);
		}

        private void ExportButton_Activated(object sender, EventArgs e)
        {
			ViewModel.ExportResourceCommand.Execute(null);
        }

        /// <summary>
        /// The type grid is reloaded by hand after each type command, because
        /// ViewModel_PropertyChanged has no case for type changes.
        /// </summary>
        private void ClearTypesButton_Activated(object sender, EventArgs e)
		{
			ViewModel.NoneTypesCommand.Execute(null);
			type_collection_view.ReloadData();
		}

		private void AllTypesButton_Activated(object sender, EventArgs e)
		{
			ViewModel.AllTypesCommand.Execute(null);
			type_collection_view.ReloadData();
		}


		private void ClearFilterButton_Activated(object sender, EventArgs e)
		{
			ViewModel.ClearFilterCommand.Execute(null);
		}

		private void FilterButton_Activated(object sender, EventArgs e)
		{
			ViewModel.FilterCommand.Execute(null);
		}

		private void FilterTextField_Activated(object sender, EventArgs e)
		{
			ViewModel.Filter = FilterTextField.StringValue;
		}

		void Instance_Suffix_Textfield_Activated(object sender, EventArgs e)
		{
			ViewModel.InstanceSuffix = instance_suffix_textfield.StringValue;
		}

		/// <summary>
		/// Typing in the type search field changes no view model state. It only re-runs
		/// FilteredTypes through a reload.
		/// </summary>
		private void TypeFilter_Activated(object sender, EventArgs e)
		{
			type_collection_view.ReloadData();
		}

        void Instance_Textfield_Activated(object sender, EventArgs e)
		{
			// Blank or whitespace text clears the instance filter. Otherwise
			// StudioNumberConverter.ConvertBack parses the text and the result is cast to ulong.
			var instance = instance_textfield.StringValue;

			if (string.IsNullOrWhiteSpace(instance))
			{
				ViewModel.Instance = null;
				return;
			}

			ViewModel.Instance = (ulong)StudioNumberConverter.ConvertBack(instance, typeof(ulong));
		}

		void Group_Textfield_Activated(object sender, EventArgs e)
		{
			// Works like the instance field, but the parsed group is cast to uint.
			var group = group_textfield.StringValue;

			if (string.IsNullOrWhiteSpace(group))
			{
				ViewModel.Group = null;
				return;
			}

			ViewModel.Group = (uint)StudioNumberConverter.ConvertBack(group, typeof(uint));
		}

		private void Localization_LanguageChanged(object sender, EventArgs e)
		{
			TranslateLabels();
		}

		public void TranslateLabels()
		{
		}

        /// <summary>
        /// A type is listed when the search field is blank, when its name contains the search text
        /// ignoring case, or when it is selected, so selected types stay visible during a search.
        /// For example, the text "tex" keeps a type named "Texture" and every selected type.
        /// </summary>
        IEnumerable<CruiserTypeOption> FilteredTypes => ViewModel.Types.Where(x => string.IsNullOrWhiteSpace(FilterTypeField.StringValue) || x.Name.ToLower().Contains(FilterTypeField.StringValue.ToLower()) || x.Selected);

		/// <summary>
		/// Both the count and the item lookup re-evaluate FilteredTypes. They agree only while the
		/// search text and the selections stay the same between calls.
		/// </summary>
		public nint GetNumberofItems(NSCollectionView collectionView, nint section)
		{
			return FilteredTypes.Count();
		}

		public NSCollectionViewItem GetItem(NSCollectionView collectionView, NSIndexPath indexPath)
		{
			// An index past the end gives the cell a null Item.
			var item = FilteredTypes.ElementAtOrDefault((int)indexPath.Item);

			var cell = collectionView.MakeItem("ResourceTypeCollectionViewItem", indexPath) as ResourceTypeCollectionViewItem;
			cell.Item = item;

			return cell;
		}
	}
}
