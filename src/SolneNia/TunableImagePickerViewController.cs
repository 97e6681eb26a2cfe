/*
 * Drives a sheet for picking an image reference from two lists, a local one and a global one, each
 * shown in its own NSCollectionView on its own tab. The controller is data source and delegate for
 * both collections and for the tab view, and reads counts and cell data from the FilteredItems of
 * ViewModel.Local or ViewModel.Global. A selection in a collection is written back to that side's
 * SelectedItem, and that side's PropertyChanged events then enable or disable its buttons.
 * Handlers are attached in ViewWillAppear and detached in ViewDidDisappear, so ViewModel must be
 * set before the view appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using AppKit;
using Foundation;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Models.Document.Elements;
using ObjCRuntime;
using System.ComponentModel;
using SolneNia.Resources;
using Serilog;
using static SolneNia.Resources.Strings;

namespace SolneNia;

public partial class TunableImagePickerViewController : NSViewController, INSCollectionViewDataSource, INSCollectionViewDelegate, INSTabViewDelegate
{
    /// <summary>
    /// ViewWillAppear and the data source methods use Local and Global without a null check, while
    /// ShouldSelectTabViewItem allows a null ViewModel.
    /// </summary>
    public ImagePickerViewModel ViewModel { get; set; }

    /// <summary>
    /// Runs when the controller is created from the nib or storyboard; outlets are not connected
    /// yet, so all setup waits for ViewDidLoad.
    /// </summary>
    public TunableImagePickerViewController(IntPtr handle)
        : base(handle)
    {
    }

    public override void ViewDidLoad()
    {
        base.ViewDidLoad();

        // WeakDelegate is used so the Export-attributed callbacks on this class, such as
        // willDisplayItem and the selection methods, are found by selector.
        global_collection.WeakDelegate = this;
        global_collection.DataSource = this;
        global_collection.Selectable = true;
        // Each cell is laid out at 64 by 64 points in a flow layout.
        global_collection.CollectionViewLayout = new NSCollectionViewFlowLayout { ItemSize = new CoreGraphics.CGSize(64, 64) };

        local_collection.WeakDelegate = this;
        local_collection.DataSource = this;
        local_collection.CollectionViewLayout = new NSCollectionViewFlowLayout { ItemSize = new CoreGraphics.CGSize(64, 64) };
        local_collection.Selectable = true;

        tabs.WeakDelegate = this;
    }


    private void Localization_LanguageChanged(object sender, EventArgs e)
    {
        TranslateView();
    }

    /// <summary>
    /// Called again on every LanguageChanged event, so the button titles follow the current
    /// language while the sheet stays open.
    /// </summary>
    private void TranslateView()
    {
        local_import_button.Title = Strings.editor_import;
        local_export_button.Title = editor_export;
        local_delete_button.Title = editor_delete;
        local_add_button.Title = editor_add;
        global_export_button.Title = editor_export;
    }


    /// <summary>
    /// Mirrors the subscriptions made in ViewWillAppear one for one, so each reopening adds each
    /// handler only once and a click runs its command once.
    /// </summary>
    public override void ViewDidDisappear()
    {
        base.ViewDidDisappear();
        ok_button.Activated -= Ok_button_Activated;
        cancel_button.Activated -= Cancel_button_Activated;
        global_export_button.Activated -= Global_export_button_Activated;
        local_add_button.Activated -= Local_add_button_Activated;
        local_export_button.Activated -= Local_export_button_Activated;
        local_import_button.Activated -= Local_import_button_Activated;
        local_delete_button.Activated -= Local_delete_button_Activated;

        Rx.UnWatchTextField(global_search);

        Localization.LanguageChanged -= Localization_LanguageChanged;
        ViewModel.Local.FilteredItems.CollectionChanged -= FilteredItems_CollectionChangedLocal;
        ViewModel.Global.FilteredItems.CollectionChanged -= FilteredItems_CollectionChangedGlobal;
        ViewModel.Local.PropertyChanged -= Local_PropertyChanged;
        ViewModel.Global.PropertyChanged -= Global_PropertyChanged;
    }

    public override void ViewDidAppear()
    {
        base.ViewDidAppear();

        // Runs after appearance so the tab switch and the collection selection act on views that
        // are already on screen.
        UpdateTabs();
    }

    public override void ViewWillAppear()
    {
        base.ViewWillAppear();

        TranslateView();
        // Button state is computed before the PropertyChanged handlers attach, so the buttons
        // match the current selection even before any change event fires.
        UpdateLocalButtons();
        UpdateGlobalButtons();

        Localization.LanguageChanged += Localization_LanguageChanged;
        ok_button.Activated += Ok_button_Activated;
        cancel_button.Activated += Cancel_button_Activated;
        global_export_button.Activated += Global_export_button_Activated;
        local_add_button.Activated += Local_add_button_Activated;
        local_export_button.Activated += Local_export_button_Activated;
        local_import_button.Activated += Local_import_button_Activated;
        local_delete_button.Activated += Local_delete_button_Activated;
            
        // Only the global side has a search field, and its text goes to the global filter.
        Rx.WatchTextField(global_search, OnSearch);
            
        ViewModel.Local.FilteredItems.CollectionChanged += FilteredItems_CollectionChangedLocal;
        ViewModel.Global.FilteredItems.CollectionChanged += FilteredItems_CollectionChangedGlobal;
        ViewModel.Local.PropertyChanged += Local_PropertyChanged;
        ViewModel.Global.PropertyChanged += Global_PropertyChanged;
    }

    /// <summary>
    /// Restores an earlier choice, with a local selection taking priority over a global one: it
    /// selects tab 0 or tab 1, then selects and scrolls to the matching cell. With no selection on
    /// either side, the tab view is left unchanged.
    /// </summary>
    private void UpdateTabs()
    {
        if (ViewModel.Local.SelectedItem != null)
        {
            tabs.SelectAt(0);
            // IndexOf returns -1 when the selected item has been filtered out of FilteredItems,
            // and then no item is selected in the collection.
            var position = ViewModel.Local.FilteredItems.IndexOf(ViewModel.Local.SelectedItem);
            if (position >= 0)
                local_collection.SelectItems(new NSSet<NSIndexPath>(NSIndexPath.FromItemSection(position, 0)), NSCollectionViewScrollPosition.Top);
        }
        else if (ViewModel.Global.SelectedItem != null)
        {
            tabs.SelectAt(1);
            var position = ViewModel.Global.FilteredItems.IndexOf(ViewModel.Global.SelectedItem);
            if (position >= 0)
                global_collection.SelectItems(new NSSet<NSIndexPath>(NSIndexPath.FromItemSection(position, 0)), NSCollectionViewScrollPosition.Top);
        }
    }

    /// <summary>
    /// Any property change on the global side re-evaluates the button, not only a change to
    /// SelectedItem.
    /// </summary>
    private void Global_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        UpdateGlobalButtons();
    }

    private void UpdateGlobalButtons()
    {
        global_export_button.Enabled = ViewModel.Global.SelectedItem != null;
    }

    private void Local_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        UpdateLocalButtons();
    }

    /// <summary>
    /// Import, export and delete all need a selected local image; the Add button is not changed
    /// here.
    /// </summary>
    private void UpdateLocalButtons()
    {
        local_export_button.Enabled = ViewModel.Local.SelectedItem != null;
        local_import_button.Enabled = ViewModel.Local.SelectedItem != null;
        local_delete_button.Enabled = ViewModel.Local.SelectedItem != null;
    }

    /// <summary>
    /// A full reload makes the collection query GetNumberofItems again and bind the visible items
    /// again through WillDisplayItem.
    /// </summary>
    private void FilteredItems_CollectionChangedGlobal(object sender, NotifyCollectionChangedEventArgs e)
    {
        global_collection.ReloadData();
    }

    private void FilteredItems_CollectionChangedLocal(object sender, NotifyCollectionChangedEventArgs e)
    {
        local_collection.ReloadData();
    }

    private void Local_delete_button_Activated(object sender, EventArgs e)
    {
        ViewModel.Local.DeleteImage.Execute(null);
    }

    private void Local_import_button_Activated(object sender, EventArgs e)
    {
        ViewModel.Local.ImportImage.Execute(null);
    }

    private void Local_export_button_Activated(object sender, EventArgs e)
    {
        ViewModel.Local.ExportImage.Execute(null);
    }

    private void Local_add_button_Activated(object sender, EventArgs e)
    {
        ViewModel.Local.AddImage.Execute(null);
    }

    private void Global_export_button_Activated(object sender, EventArgs e)
    {
        ViewModel.Global.ExportImage.Execute(null);
    }


    private void OnSearch()
    {
        // A null StringValue becomes an empty filter.
        ViewModel.Global.FilterText = global_search.StringValue ?? "";
    }

    private void Cancel_button_Activated(object sender, EventArgs e)
    {
        // SheetParent is the window this sheet is attached to; the response code lets the
        // presenter tell OK from Cancel.
        View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.Cancel);
    }

    private void Ok_button_Activated(object sender, EventArgs e)
    {
        View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.OK);
    }

    [Export("tabView:shouldSelectTabViewItem:")]
    public bool ShouldSelectTabViewItem(NSTabView tabView, NSTabViewItem item)
    {
        if (ViewModel != null)
        {
            // Maps the tab being shown to the picker at the same position in Pickers; for example,
            // the second tab sets SelectedPicker to Pickers[1]. An index past the end, or -1 for
            // an item not found, gives null. The method returns true, so every tab switch goes
            // ahead.
            ViewModel.SelectedPicker = ViewModel.Pickers.ElementAtOrDefault(tabs.Items.ToList().IndexOf(item));
        }
        return true;
    }

    /// <summary>
    /// Each collection has a single section, and since one controller serves both, the view is
    /// identified by reference; any other view reports zero items.
    /// </summary>
    public nint GetNumberofItems(NSCollectionView collectionView, nint section)
    {
        if (collectionView == global_collection)
            return ViewModel.Global.FilteredItems.Count;
        if (collectionView == local_collection)
            return ViewModel.Local.FilteredItems.Count;
        return 0;
    }

    public NSCollectionViewItem GetItem(NSCollectionView collectionView, NSIndexPath indexPath)
    {
        // This allows the CollectionView to manage cell reuse.
        return (TunableImagePickerCollectionViewItem)collectionView.MakeItem("TunableImagePickerCollectionViewItem", indexPath);
    }

    /// <summary>
    /// Data is bound at display time rather than in GetItem, so a reused item receives the
    /// ImageReference at its new index. An unknown collection view throws.
    /// </summary>
    [Export("collectionView:willDisplayItem:forRepresentedObjectAtIndexPath:")]
    public void WillDisplayItem(NSCollectionView collectionView, NSCollectionViewItem item, NSIndexPath indexPath)
    {
        IList<ImageReference> values;

        if (collectionView == global_collection)
            values = ViewModel.Global.FilteredItems;
        else if (collectionView == local_collection)
            values = ViewModel.Local.FilteredItems;
        else
            throw new Exception();

        var value = values[(int)indexPath.Item];
        ((TunableImagePickerCollectionViewItem)item).ViewModel = value;

    }

    /// <summary>
    /// Clearing ViewModel detaches the item from its image reference once it is no longer
    /// displayed.
    /// </summary>
    [Export("collectionView:didEndDisplayingItem:forRepresentedObjectAtIndexPath:")]
    public void DisplayingItemEnded(NSCollectionView collectionView, NSCollectionViewItem item, NSIndexPath indexPath)
    {
        ((TunableImagePickerCollectionViewItem)item).ViewModel = null;

    }

    /// <summary>
    /// Returning the set unchanged accepts every requested selection.
    /// </summary>
    [Export("collectionView:shouldSelectItemsAtIndexPaths:")]
    public NSSet ShouldSelectItems(NSCollectionView collectionView, NSSet indexPaths)
    {
        return indexPaths;
    }

    /// <summary>
    /// Returning the set unchanged accepts every requested deselection.
    /// </summary>
    [Export("collectionView:shouldDeselectItemsAtIndexPaths:")]
    public NSSet ShouldDeselectItems(NSCollectionView collectionView, NSSet indexPaths)
    {
        return indexPaths;
    }

    [Export("collectionView:didDeselectItemsAtIndexPaths:")]
    public void ItemsDeselected(NSCollectionView collectionView, NSSet indexPaths)
    {
        // SelectedItem is cleared only when the collection has nothing selected at all; if some
        // item is still selected, the deselection is ignored.
        if (collectionView.SelectionIndexPaths.Count != 0)
            return;
        if (collectionView == global_collection)
            ViewModel.Global.SelectedItem = null;
        else if (collectionView == local_collection)
            ViewModel.Local.SelectedItem = null;
    }

    [Export("collectionView:didSelectItemsAtIndexPaths:")]
    public void ItemsSelected(NSCollectionView collectionView, NSSet indexPaths)
    {
        EditorPickerViewModel<ImageReference> viewmodel;

        if (collectionView == global_collection)
            viewmodel = ViewModel.Global;
        else if (collectionView == local_collection)
            viewmodel = ViewModel.Local;
        else
            throw new Exception();

        // Only the first index path in the set is used. ElementAtOrDefault gives null when that
        // index is past the end of the filtered list.
        var index = indexPaths.OfType<NSIndexPath>().First().Item;
        viewmodel.SelectedItem = viewmodel.FilteredItems.ElementAtOrDefault((int)index);
    }
}
