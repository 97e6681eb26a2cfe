/*
 * Shows a grid of thumbnails from an ICruiserListSource and writes selection changes back into it.
 * A nested data source builds WarehouseThumbnailCollectionViewItem cells from the source's
 * ThumbnailResources. A nested delegate turns selection and deselection into updates of
 * SelectedResources and SelectedResource. Both are rebuilt when the view loads and whenever a
 * source is assigned after loading.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Foundation;
using AppKit;

using BRADATO;
using SolneNia.ViewModels.Warehouse;



namespace SolneNia
{
    public partial class WarehouseThumbnailListViewController : NSViewController
    {
        private ICruiserListSource view_model;

        public WarehouseThumbnailListViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            ThumbnailCollectionView.Selectable = true;
            ThumbnailCollectionView.AllowsMultipleSelection = false;

            // The ViewModel setter can run before the view loads; the source and delegate of
            // that ViewModel are then built here.
            ThumbnailCollectionView.DataSource = new WarehouseThumbnailListViewSource(ViewModel);
            ThumbnailCollectionView.Delegate = new WarehouseThumbnailListViewDelegate(ViewModel);
        }

        public ICruiserListSource ViewModel
        {
            get => view_model;
            set
            {
                view_model = value;

                // The outlet is null before the view loads, so in that case the source and
                // delegate are left for ViewDidLoad to build.
                if (ViewModel != null && ThumbnailCollectionView != null)
                {
                    ThumbnailCollectionView.DataSource = new WarehouseThumbnailListViewSource(ViewModel);
                    ThumbnailCollectionView.Delegate = new WarehouseThumbnailListViewDelegate(ViewModel);

                }
            }
        }



        public class WarehouseThumbnailListViewDelegate : NSCollectionViewDelegate
        {
            private ICruiserListSource parent;

            public WarehouseThumbnailListViewDelegate(ICruiserListSource vm)
            {
                parent = vm;
            }


            /// <summary>
            /// Every proposed index path is accepted unchanged.
            /// </summary>
            public override NSSet ShouldSelectItems(NSCollectionView collectionView, NSSet indexPaths)
            {
                return indexPaths;
            }

            public override void ItemsSelected(NSCollectionView collectionView, NSSet indexPaths)
            {
                // Index paths are matched to resources by position in ThumbnailResources, and an
                // index past the end maps to null. The matches are appended to a copy of the
                // current selection. The last entry becomes SelectedResource, so the detail editor
                // follows the most recently added item.
                var items = indexPaths.OfType<NSIndexPath>().Select(x => parent.ThumbnailResources.ElementAtOrDefault((int)x.Item)).ToList();

                var current = new List<WarehouseResourceViewModelBase>();

                if (parent.SelectedResources != null)
                    current.AddRange(parent.SelectedResources);


                foreach (var i in items)
                {
                    current.Add(i);
                }

                parent.SelectedResources = current;

                parent.SelectedResource = current.LastOrDefault();
            }

            public override void ItemsDeselected(NSCollectionView collectionView, NSSet indexPaths)
            {
                // Each deselected resource is removed from a copy of the selection, and
                // List.Remove drops only its first equal entry. SelectedResource then falls back
                // to the last remaining entry, or null when none is left.
                var items = indexPaths.OfType<NSIndexPath>().Select(x => parent.ThumbnailResources.ElementAtOrDefault((int)x.Item)).ToList();

                var current = new List<WarehouseResourceViewModelBase>();

                if (parent.SelectedResources != null)
                    current.AddRange(parent.SelectedResources);


                foreach (var i in items)
                {
                    current.Remove(i);
                }

                parent.SelectedResources = current;

                parent.SelectedResource = current.LastOrDefault();
            }
        }

        public class WarehouseThumbnailListViewSource : NSCollectionViewDataSource
        {
            private ICruiserListSource parent;

            public WarehouseThumbnailListViewSource(ICruiserListSource vm)
            {
                parent = vm;
            }

            public override NSCollectionViewItem GetItem(NSCollectionView collectionView, NSIndexPath indexPath)
            {
                var item = parent.ThumbnailResources.ElementAtOrDefault((int)indexPath.Item);

                // MakeItem may return a recycled cell. Assigning ViewModel replaces the resource
                // that cell showed before.
                var cell = collectionView.MakeItem("WarehouseThumbnailCollectionViewItem", indexPath) as WarehouseThumbnailCollectionViewItem;
                cell.ViewModel = item;

                return cell;
            }

            public override nint GetNumberofItems(NSCollectionView collectionView, nint section)
            {
                return parent.ThumbnailResources.Count();
            }
        }

        internal void Reload()
        {
            // The reload is queued on the main thread, so callers need not be on it. The grid then
            // reads the count and the cells again from ThumbnailResources.
            BeginInvokeOnMainThread(ThumbnailCollectionView.ReloadData);
        }
    }
}
