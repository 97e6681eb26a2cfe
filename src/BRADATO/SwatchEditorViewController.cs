/*
 * Hosts an editable grid of swatches for an ISwatchCollection view model, acting as the collection
 * view's own data source and delegate. Item count and cells come from the ISwatchEditor entries in
 * the view model's Swatches. Selection clicks go back to the view model, and drags inside the grid
 * reorder Swatches by carrying the dragged index paths on the pasteboard. Assigning ViewModel
 * subscribes to its property and collection change events, and SelectedSwatch follows the chosen
 * swatch's color edits; these handlers post their view updates to the main thread. Button and
 * language handlers are attached in ViewWillAppear and removed in ViewDidDisappear.
 */
using AppKit;
using Foundation;
using SolneNia.ViewModels.Generic;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

using SolneNia;
using SolneNia.Resources;
using SolneNia.Shared;

namespace BRADATO
{
    [Register("SwatchEditorViewController")]
    public partial class SwatchEditorViewController : NSViewController, INSCollectionViewDataSource, INSCollectionViewDelegate
    {
        /// <summary>
        /// Called with the native object's handle when the controller is created from the interface
        /// file; collection view setup waits for ViewDidLoad, when the outlets are connected.
        /// </summary>
        public SwatchEditorViewController(IntPtr handle)
            : base(handle)
        {
        }

        /// <summary>
        /// Private pasteboard type that marks a drag as an internal reorder: WriteItems stores the
        /// dragged index paths under it, ViewDidLoad registers it, and AcceptDrop refuses any drop
        /// that lacks it.
        /// </summary>
        private const string kSwatchDragType = "kSwatchDragType";
        /// <summary>
        /// Identifier handed to MakeItem; GetItem casts the made item to SwatchCollectionViewItem.
        /// </summary>
        private const string kSwatchCollectionItemView = "SwatchCollectionViewItem";

        #region INSCollectionViewDataSource
        /// <summary>
        /// Counts only the ISwatchEditor entries, the same filtered sequence that GetItem and
        /// ItemsSelected index into; a null view model or null list yields zero items.
        /// </summary>
        public nint GetNumberofItems(NSCollectionView collectionView, nint section)
        {
            int count = ViewModel?.Swatches?.OfType<ISwatchEditor>().Count() ?? 0;

            return count;
        }

        public NSCollectionViewItem GetItem(NSCollectionView collectionView, NSIndexPath indexPath)
        {
            var item = collectionView.MakeItem(kSwatchCollectionItemView, indexPath) as SwatchCollectionViewItem;
            // The index path's item number picks from the filtered sequence, so item 2 is the
            // third ISwatchEditor in Swatches; an index past the end gives a null Swatch.
            var model = ViewModel.Swatches.OfType<ISwatchEditor>().Select(x => x).ElementAtOrDefault((int)indexPath.Item);
            item.Swatch = model;

            // With ShowSwatchNumbers on, the cell at item 3 gets Index 3; with it off, Index is
            // cleared, so the menu toggle's ReloadData updates every visible number.
            if (AppModel.Instance.Settings.ShowSwatchNumbers)
                item.Index = (int)indexPath.Item;
            else
                item.Index = null;

            return item;
        }
        #endregion
        #region INSCollectionViewDelegate
        [Export("collectionView:didSelectItemsAtIndexPaths:")]
        public void ItemsSelected(NSCollectionView collectionView, NSSet indexPaths)
        {
            // Only the first selected index path is used; the view model's SelectedSwatch change
            // then comes back through Vm_PropertyChanged, which retargets the tracked swatch and
            // refreshes the buttons.
            ViewModel.SelectedSwatch = ViewModel.Swatches.OfType<ISwatchEditor>().ElementAt((int)indexPaths.OfType<NSIndexPath>().FirstOrDefault().Item);
        }

        [Export("collectionView:canDragItemsAtIndexPaths:withEvent:")]
        public bool CanDragItems(NSCollectionView collectionView, NSSet indexPaths, NSEvent theEvent)
        {
            // Every item may be dragged; whether a drop is taken is decided in ValidateDrop and
            // AcceptDrop.
            return true;
        }

        [Export("collectionView:writeItemsAtIndexPaths:toPasteboard:")]
        public bool WriteItems(NSCollectionView collectionView, NSSet indexPaths, NSPasteboard pasteboard)
        {
            // The whole set of dragged index paths is archived, though AcceptDrop later reads only
            // the first one.
            var data = NSKeyedArchiver.ArchivedDataWithRootObject(indexPaths);
            pasteboard.SetDataForType(data, kSwatchDragType);

            return true;
        }

        [Export("collectionView:acceptDrop:indexPath:dropOperation:")]
        public bool AcceptDrop(NSCollectionView collectionView, NSDraggingInfo draggingInfo, NSIndexPath indexPath, NSCollectionViewDropOperation dropOperation)
        {
            // Drops that lack this controller's pasteboard type, such as URL drops, are refused
            // here.
            var data = draggingInfo.DraggingPasteboard.GetDataForType(kSwatchDragType);
            if (data == null)
                return false;
            var unarchived = NSKeyedUnarchiver.UnarchiveObject(data);

            // The unarchived object is cast to NSSet to match what WriteItems archived; only its
            // first index path is moved, so a multi-item drag moves one swatch.
            var swatchPaths = (NSSet)unarchived;
            var swatchPath = swatchPaths?.OfType<NSIndexPath>().FirstOrDefault();
            if (swatchPath == null)
                return false;

            // do the new move
            var dragSwatch = vm.Swatches.OfType<ISwatchEditor>().ElementAtOrDefault((int)swatchPath.Item);
            if (dragSwatch != null)
            {
                // Removing first shifts later items down by one, so a target after the dragged
                // item is moved down by one. For example, moving item 1 of 5 to index 4 removes
                // it (leaving 4 items) and inserts it at index 3, before the item that was at 4.
                vm.Swatches.Remove(dragSwatch);
                int newIndex = (int)indexPath.Item;
                if ((int)swatchPath.Item < newIndex)
                    newIndex--;
                // Clamps the target into 0 through Count of the shortened list, so a drop past the
                // end of 4 remaining items inserts at 4 and makes the swatch last.
                if (newIndex >= vm.Swatches.Count)
                    newIndex = vm.Swatches.Count;
                if (newIndex < 0)
                    newIndex = 0;
                vm.Swatches.Insert(newIndex, dragSwatch);
            }
            // Returns true even when no swatch matched the index, so a drop of swatch data is
            // always reported as accepted.
            return true;
        }

        [Export("collectionView:validateDrop:proposedIndexPath:dropOperation:")]
        public NSDragOperation ValidateDrop(NSCollectionView collectionView, NSDraggingInfo draggingInfo, ref NSIndexPath proposedDropIndexPath, ref NSCollectionViewDropOperation proposedDropOperation)
        {
            // only an insert makes sense here
            proposedDropOperation = NSCollectionViewDropOperation.Before;
            // Every proposed drop becomes an insert before the proposed index path and is reported
            // as a move, which is the case AcceptDrop's index adjustment handles.
            return NSDragOperation.Move;
        }
        #endregion
        /// <summary>
        /// Label updates are posted to the main thread, while BuildMenu runs on the thread that
        /// raised the event.
        /// </summary>
        private void Localization_LanguageChanged(object sender, EventArgs e) {
            BeginInvokeOnMainThread(UpdateLabels);

            BuildMenu();
        }

        private void UpdateLabels()
        {
            // add_swatch_button is null-checked everywhere in this class.
            if (add_swatch_button != null)
                add_swatch_button.Title = Strings.editor_add_swatch;
            remove_swatch_button.Title = Strings.editor_remove_swatch;
        }

        /// <summary>
        /// Both button handlers pass the view model itself as the command parameter.
        /// </summary>
        void OnRemoveSwatchButtonClicked(object sender, EventArgs e)
        {
            ViewModel.RemoveSwatchCommand.Execute(ViewModel);
        }

        void OnAddSwatchButtonClicked(object sender, EventArgs e)
        {
            ViewModel.AddSwatchCommand.Execute(ViewModel);            
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Cells are a fixed 40 by 40 points with 2 points between them; disallowing empty
            // selection stops the user from clicking the last selected swatch away.
            var wrapLayout = new CollectionViewWrapLayout();
            wrapLayout.ItemSize = new CoreGraphics.CGSize(40, 40);
            wrapLayout.MinimumInteritemSpacing = 2;
            swatch_collection_view.CollectionViewLayout = wrapLayout;
            swatch_collection_view.AllowsEmptySelection = false;

            // The view, not the collection view, registers for URL and internal swatch drags;
            // AcceptDrop acts only on the swatch type.
            View.RegisterForDraggedTypes(new[] {
                NSPasteboard.NSUrlType,
                kSwatchDragType
            });

            // Within the app a drag is a move; outside it, it is offered as a generic operation.
            swatch_collection_view.SetDraggingSource(NSDragOperation.Move, true);
            swatch_collection_view.SetDraggingSource(NSDragOperation.Generic, false);

            // WeakDelegate is set to this controller because it exports the delegate selectors
            // itself; both are wired after the layout is in place.
            swatch_collection_view.WeakDelegate = this;
            swatch_collection_view.DataSource = this;

            BuildMenu();
        }

        /// <summary>
        /// Replaces the view's context menu with a fresh one on each call, so calling it again
        /// after a language change does not stack duplicate items.
        /// </summary>
        void BuildMenu()
        {
            var menu = new NSMenu("Swatches");
            var toggleNumbers = new NSMenuItem("Toggle Swatch Numbers", delegate
            {
                // Flipping the shared setting alone changes nothing on screen; ReloadData makes
                // GetItem set or clear each cell's Index again.
                AppModel.Instance.Settings.ShowSwatchNumbers = !AppModel.Instance.Settings.ShowSwatchNumbers;
                swatch_collection_view.ReloadData();
                
            });
            menu.AddItem(toggleNumbers);
            View.Menu = menu;
        }

        /// <summary>
        /// Each subscription made here is removed in ViewDidDisappear, so repeated showings keep
        /// one handler per event; labels are set at once rather than waiting for a language event.
        /// </summary>
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            if (add_swatch_button != null)
                add_swatch_button.Activated += OnAddSwatchButtonClicked;
            remove_swatch_button.Activated += OnRemoveSwatchButtonClicked;
            Localization.LanguageChanged += Localization_LanguageChanged;
            UpdateLabels();
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            if (add_swatch_button != null)
                add_swatch_button.Activated -= OnAddSwatchButtonClicked;
            remove_swatch_button.Activated -= OnRemoveSwatchButtonClicked;
            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        /// <summary>
        /// Backing field for ViewModel; AcceptDrop reads it directly.
        /// </summary>
        ISwatchCollection vm = null;

        public ISwatchCollection ViewModel
        {
            get => vm;
            // Setting the same instance again does nothing; otherwise the old view model is
            // unhooked before switching, so its events stop reaching this controller.
            set
            {
                if (vm == value)
                    return;

                if (vm != null)
                {
                    vm.PropertyChanged -= Vm_PropertyChanged;
                    vm.SwatchesChanged.CollectionChanged -= Swatches_CollectionChanged;
                }

                vm = value;

                if (vm != null)
                {
                    // Reloading first makes the items exist before SelectItems marks the current
                    // swatch; a swatch not in the list (IndexOf gives -1) leaves the selection
                    // alone.
                    swatch_collection_view.ReloadData();
                    var index = vm.Swatches.IndexOf(vm.SelectedSwatch);

                    if (index >= 0)
                        swatch_collection_view.SelectItems(new NSSet(NSIndexPath.FromItemSection((nint)index, 0)), NSCollectionViewScrollPosition.Top);

                    vm.PropertyChanged += Vm_PropertyChanged;
                    vm.SwatchesChanged.CollectionChanged += Swatches_CollectionChanged;
                }

                // Also runs when the new view model is null, which sets SelectedSwatch to null and
                // unhooks the previous swatch's color events.
                SelectedSwatch = vm?.SelectedSwatch;
            }
        }

        ISwatchEditor selectedSwatch = null;
        /// <summary>
        /// Each assignment moves the ChangeSource subscription from the old swatch to the new one,
        /// so color edits redraw only the current swatch's cell.
        /// </summary>
        public ISwatchEditor SelectedSwatch
        {
            get => selectedSwatch;
            set
            {
                if (selectedSwatch == value)
                    return;

                if (selectedSwatch != null)
                    selectedSwatch.ChangeSource.PropertyChanged -= SelectedSwatch_PropertyChanged;

                selectedSwatch = value;

                if (selectedSwatch != null)
                    selectedSwatch.ChangeSource.PropertyChanged += SelectedSwatch_PropertyChanged;
            }
        }

        /// <summary>
        /// Any change to the swatch list reloads the whole collection view rather than only the
        /// changed items.
        /// </summary>
        private void Swatches_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // wait a bit to allow the existing swatch to finish updating
            BeginInvokeOnMainThread(() =>
            {
                swatch_collection_view.ReloadData();
                return;
            });
        }

        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the SelectedSwatch property is handled; other property changes are ignored.
            if (e.PropertyName == nameof(ViewModel.SelectedSwatch))
            {
                SelectedSwatch = ViewModel.SelectedSwatch;
                add_swatch_button?.RefreshCommandBindings();
                remove_swatch_button.RefreshCommandBindings();

                BeginInvokeOnMainThread(() =>
                {
                    // ViewModel is checked again inside the posted block because it may have
                    // become null before the block runs.
                    if (ViewModel != null)
                    {
                        swatch_collection_view.ReloadData();
                        var index = ViewModel.Swatches.IndexOf(ViewModel.SelectedSwatch);
                        if (index < 0)
                            return;
                        NSIndexPath nsindex = NSIndexPath.FromItemSection(index, 0);
                        // If that item is already selected, SelectItems is skipped, so a swatch
                        // the user just clicked is not selected again and scrolled to the top.
                        if (swatch_collection_view.SelectionIndexPaths.OfType<NSIndexPath>().Any((arg) => arg.Item == nsindex.Item && arg.Section == nsindex.Section))
                            return;

                        swatch_collection_view.SelectItems(new NSSet(NSIndexPath.FromItemSection(index, 0)), NSCollectionViewScrollPosition.Top);
                    }
                    return;
                });
            }
        }

        private void SelectedSwatch_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only edits to the three colors redraw; reloading that single index path avoids
                // rebuilding every cell as ReloadData would.
                case nameof(ViewModel.SelectedSwatch.ColorA):
                case nameof(ViewModel.SelectedSwatch.ColorB):
                case nameof(ViewModel.SelectedSwatch.ColorC):
                    {
                        var index = ViewModel.Swatches.IndexOf(ViewModel.SelectedSwatch);

                        // only update visual items
                        if (index >= 0)
                        {
                            BeginInvokeOnMainThread(() =>
                            {
                                NSIndexPath path = NSIndexPath.FromItemSection(index, 0);
                                swatch_collection_view.ReloadItems(new Foundation.NSSet<Foundation.NSIndexPath>(path));
                            });

                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
