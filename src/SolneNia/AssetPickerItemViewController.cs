/*
 * Drives a multi-select thumbnail grid of catalog items for an asset picker sheet. It keeps its
 * own copy of the view model's filtered items, which the collection view data source reads by
 * index. It rebuilds that copy whenever the view model reports a FilteredItems change, carrying
 * over selections that are still present. The selection callbacks mirror picks into both the local
 * SelectedItems list and the view model's list, and a should-select hook limits a selection to
 * items sharing one prototype id. ViewDidLoad must have connected the grid outlet before a
 * non-null ViewModel is assigned, because that setter reloads the grid directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;

namespace SolneNia
{
    [Register( "AssetPickerItemViewController" )]
    public class AssetPickerItemViewController : NSViewController, INSCollectionViewDataSource, INSCollectionViewDelegateFlowLayout
    {
        #region Properties

        /// <summary>
        /// Local snapshot that the grid indexes into. Index paths from the collection view are
        /// mapped to positions in this list, so it has to match what the last ReloadData displayed.
        /// </summary>
        public IList<ICatalogItem> FilteredItems { get; set; } = new List<ICatalogItem>();

        private IList<ICatalogItem> prototypes;

        /// <summary>
        /// Setting this reloads the grid only when the outlet is connected. The null-conditional
        /// lets it be assigned before the view has loaded.
        /// </summary>
        public IList<ICatalogItem> Prototypes
        {
            get
            {
                return prototypes;
            }
            set
            {
                prototypes = value;
                thumbnail_collection_view?.ReloadData();
            }
        }

        /// <summary>
        /// Items picked in this grid. The select and deselect callbacks keep it in step with
        /// ViewModel.SelectedItems, and ShouldSelectItems and NextClicked read it.
        /// </summary>
        public IList<ICatalogItem> SelectedItems { get; set; }
        private IAssetPickerViewModel viewModel;

        private List<string> item_list;
        /// <summary>
        /// Built on the first read and then cached, so a view model assigned later does not change
        /// it. If ViewModel is null on that first read, an empty list is cached. Order: names
        /// specific to the view model type, then the pack and content names, then extras for the
        /// generic and CAS types, and the search name last. For example, a view model that matches
        /// only the CAS checks yields the four CAS names, pack, content, mesh group count and
        /// search, eight in all.
        /// </summary>
        public List<string> ItemList
        {
            get
            {
                if ( item_list == null )
                {
                    item_list = new List<string>();
                    if ( ViewModel == null )
                    {
                        return item_list;
                    }
                    if ( ViewModel is ObjectBuyBuildPickerViewModel objBuyBuild )
                    {
                        item_list.Add( "ObjectAssetPickerCategoryCollectionViewItem" );
                        // The sub-category name is added only if sub categories exist at the
                        // moment of this first read.
                        if ( objBuyBuild.SubBuyCategories.Any() )
                        {
                            item_list.Add( "ObjectAssetPickerSubCategoryCollectionViewItem" );
                        }
                    }
                    else if ( ViewModel is CASPickerViewModel )
                    {
                        item_list.Add( "CASAssetPickerSpeciesCollectionViewItem" );
                        item_list.Add( "CASAssetPickerAgeCollectionViewItem" );
                        item_list.Add( "CASAssetPickerGenderCollectionViewItem" );
                        item_list.Add( "CASAssetPickerPartTypeCollectionViewItem" );
                    }
                    else if ( ViewModel is BuildAssetPickerViewModel )
                    {
                        item_list.Add( "BuildAssetPickerTypeCollectionViewItem" );
                    }
                    item_list.Add( "AssetPickerPackCollectionViewItem" );
                    item_list.Add( "AssetPickerContentCollectionViewItem" );
                    if ( ViewModel is GenericBuyBuildPickerViewModel)
                    {
                        item_list.Add( "AssetPickerDebugCollectionViewItem" );
                    }
                    if ( ViewModel is CASPickerViewModel )
                    {
                        item_list.Add( "AssetPickerMeshGroupCountCollectionViewItem" );
                    }
                    item_list.Add( "AssetPickerSearchCollectionViewItem" );
                }

                return item_list;
            }
        }

        #endregion Properties

        #region Construction

        /// <summary>
        /// The runtime calls this with the native handle. SelectedItems starts empty so the
        /// selection callbacks can add to it.
        /// </summary>
        public AssetPickerItemViewController( IntPtr handle ) : base( handle )
        {
            SelectedItems = new List<ICatalogItem>();
        }

        /// <summary>
        /// Moves the PropertyChanged handler from the old view model to the new one. It copies the
        /// new view model's FilteredItems into a fresh list, so later Clear calls on the local list
        /// leave the view model's collection alone. Assigning null only unsubscribes and keeps the
        /// current FilteredItems.
        /// </summary>
        public IAssetPickerViewModel ViewModel
        {
            get
            {
                return viewModel;
            }
            set
            {
                if ( viewModel != null )
                {
                    viewModel.PropertyChanged -= ViewModel_PropertyChanged;
                }
                viewModel = value;
                if ( viewModel != null )
                {
                    FilteredItems = new List<ICatalogItem>( viewModel.FilteredItems );
                    viewModel.PropertyChanged += ViewModel_PropertyChanged;
                    thumbnail_collection_view.ReloadData();
                }
            }
        }

        /// <summary>
        /// Rebuilds FilteredItems in place, in the view model's order, and keeps only prior
        /// selections that are still present. For example, selected {A, C} with new filtered items
        /// [B, C, D] gives FilteredItems [B, C, D] and SelectedItems [C]. Each match is removed
        /// from the temporary copy, so an item that appears twice in the new list is re-selected
        /// only as many times as it was selected before.
        /// </summary>
        private void ViewModel_PropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            if ( e.PropertyName == nameof( IAssetPickerViewModel.FilteredItems ) )
            {
                var selected = new List<ICatalogItem>( SelectedItems );
                FilteredItems.Clear();
                SelectedItems.Clear();
                foreach ( var cat in ViewModel.FilteredItems )
                {
                    if ( selected.Contains( cat ) )
                    {
                        SelectedItems.Add( cat );
                        selected.Remove( cat );
                    }

                    FilteredItems.Add( cat );
                }

                thumbnail_collection_view.ReloadData();
            }
        }

        #endregion Construction

        #region Physical View Interface

        [Export( "collectionView:didSelectItemsAtIndexPaths:" )]
        public void ItemsSelected( NSCollectionView collectionView, NSSet indexPaths )
        {
            // Maps each index path's Item to a position in FilteredItems. An index past the end
            // yields null.
            var items = indexPaths.OfType<NSIndexPath>().Select( x =>
            {
                { return FilteredItems.ElementAtOrDefault( (int)x.Item ); }
            } ).ToList();

            foreach ( var i in items )
            {
                SelectedItems.Add( i );
                // Both lists get the same picks, and RefreshSelection then runs once for the whole
                // batch.
                ViewModel.SelectedItems.Add( i );
            }

            ViewModel.RefreshSelection();
        }

        [Export( "collectionView:didDeselectItemsAtIndexPaths:" )]
        public void ItemsDeselected( NSCollectionView collectionView, NSSet indexPaths )
        {
            var items = indexPaths.OfType<NSIndexPath>().Select( x =>
            {
                { return FilteredItems.ElementAtOrDefault( (int)x.Item ); }
            } ).ToList();

            foreach ( var i in items )
            {
                // Remove drops the first equal entry. An item that is not in the list is ignored.
                SelectedItems.Remove( i );
                ViewModel.SelectedItems.Remove( i );
            }
        }

        /// <summary>
        /// Narrows the proposed index paths to those whose items share one prototype id. If
        /// something is already selected, the id of its first item is the one allowed. Otherwise
        /// the first resolvable proposed item sets the id, in the set's enumeration order. An
        /// existing id of 0 counts as no selection. For example, with nothing selected and proposed
        /// ids enumerated as [7, 9, 7], the first and third paths are returned. With an existing
        /// selection of id 9, only the second path is returned.
        /// </summary>
        [Export( "collectionView:shouldSelectItemsAtIndexPaths:" )]
        public NSSet ShouldSelectItems( NSCollectionView collectionView, NSSet indexPaths )
        {
            var existing_selection = SelectedItems;

            var existing_prototype = existing_selection.Select( x => x.PrototypeId ).FirstOrDefault();
            var first_prototype = indexPaths.OfType<NSIndexPath>().Select( x =>
            {
                { return FilteredItems.ElementAtOrDefault( (int)x.Item ); }
            } ).Where( x => x != null ).Select( x => x.PrototypeId ).FirstOrDefault();

            var test = indexPaths.OfType<NSIndexPath>().Select( index_path =>
                 new { index_path, catalog = FilteredItems.ElementAtOrDefault( (int)index_path.Item ) } )
                .Where( a =>
                a.catalog != null &&
                (
                (existing_prototype == 0 && a.catalog.PrototypeId == first_prototype)
                || (existing_prototype != 0 && a.catalog.PrototypeId == existing_prototype)
              ) ).Select( a => a.index_path );

            // The collection view selects only the paths in this set, so an empty set selects
            // nothing.
            var return_array = test.ToArray();
            return new NSSet( return_array );
        }

        #endregion Physical View Interface

        #region Data Source

        /// <summary>
        /// Ends the sheet with Cancel on its parent window and then orders this window out.
        /// View.Window must be a sheet that has a parent.
        /// </summary>
        public void CancelClicked( object sender, EventArgs e )
        {
            View.Window.SheetParent.EndSheet( View.Window, NSModalResponse.Cancel );
            View.Window.OrderOut( View.Window.SheetParent );
        }

        /// <summary>
        /// Returns early until at least one item is selected, so the sheet ends with OK only when
        /// there is a selection.
        /// </summary>
        public void NextClicked( object sender, EventArgs e )
        {
            if ( SelectedItems.Any() == false )
            {
                return;
            }

            View.Window.SheetParent.EndSheet( View.Window, NSModalResponse.OK );
            View.Window.OrderOut( View.Window.SheetParent );
        }

        /// <summary>
        /// Installs a wrap layout with 128-point cells and turns on multi-select. It makes this
        /// controller the data source and the weak delegate, so the selectors exported on this
        /// class handle selection and sizing.
        /// </summary>
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            var item = new BRADATO.CollectionViewWrapLayout();
            item.ItemSize = new CGSize( 128, 128 );
            thumbnail_collection_view.CollectionViewLayout = item;
            thumbnail_collection_view.Selectable = true;
            thumbnail_collection_view.AllowsMultipleSelection = true;
            thumbnail_collection_view.DataSource = this;
            thumbnail_collection_view.WeakDelegate = this;
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            // ViewModel must be set before the view appears, because this line dereferences it.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Returns the count for the single section; the section argument is not used.
        /// </summary>
        public nint GetNumberofItems( NSCollectionView collectionView, nint section )
        {
            if ( FilteredItems == null )
            {
                return 0;
            }
            return FilteredItems.Count();
        }

        public NSCollectionViewItem GetItem( NSCollectionView collectionView, NSIndexPath indexPath )
        {
            // ElementAtOrDefault gives null for an index outside the list, and the cell is then
            // returned with a null Item.
            var item = FilteredItems.ElementAtOrDefault( (int)indexPath.Item );

            // The cell comes from the collection view's reuse queue under this identifier. The
            // as-cast yields null if a different item class is registered under it.
            var res = collectionView.MakeItem( "SimsCatalogCollectionViewItem", indexPath ) as BRADATO.SimsCatalogCollectionViewItem;
            res.Item = item;

            return res;
        }

        #endregion Data Source

        #region Flow Delegate

        /// <summary>
        /// Fixed at 128 by 128, the same as the layout's ItemSize set in ViewDidLoad.
        /// </summary>
        [Export( "collectionView:layout:sizeForItemAtIndexPath:" )]
        public CGSize SizeForItem( NSCollectionView collectionView, NSCollectionViewLayout collectionViewLayout, NSIndexPath indexPath )
        {
            return new CGSize( 128, 128 );
        }

        /// <summary>
        /// Zero spacing here and in the next method places cells edge to edge.
        /// </summary>
        [Export( "collectionView:layout:minimumLineSpacingForSectionAtIndex:" )]
        public nfloat MinimumLineSpacing( NSCollectionView collectionView, NSCollectionViewLayout collectionViewLayout, nint section )
        {
            return (nfloat)0;
        }

        [Export( "collectionView:layout:minimumInteritemSpacingForSectionAtIndex:" )]
        public nfloat MinimumInteritemSpacingForSection( NSCollectionView collectionView, NSCollectionViewLayout collectionViewLayout, nint section )
        {
            return (nfloat)0;
        }

        #endregion Flow Delegate

        [Outlet]
        NSCollectionView thumbnail_collection_view { get; set; }

        /// <summary>
        /// Disposes the outlet's native wrapper and clears the reference, after which the
        /// null-conditional in Prototypes skips the reload.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if ( thumbnail_collection_view != null )
            {
                thumbnail_collection_view.Dispose();
                thumbnail_collection_view = null;
            }
        }
    }
}
