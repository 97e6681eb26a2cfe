/*
 * Backs a catalog asset picker: it keeps the full item array, narrows it by content type, game
 * pack and search text, and copies the result into an observable list for binding. Each filter
 * setter raises a FilteredItems change, and the OnPropertyChanged override answers it by
 * rebuilding FilteredItemsBinding on the window's dispatcher. Additions to SelectedItems go
 * through a handler that, depending on SelectionMode, pulls in the rest of the new item's group
 * and drops unrelated selections. The same collection events also feed a 500 ms throttled stream
 * that calls OnThrottledChange for subclasses.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Core;

public abstract class AssetPickerViewModel : SolneNia.ViewModels.ViewModelBase, IDisposable, IAssetPickerViewModel,
    INotifyPropertyChanged
{
    protected AssetPickerViewModel(IWindow window, ICatalogItem[] items)
    {
        // Window is assigned first because the setters below raise FilteredItems changes, and
        // OnPropertyChanged uses Window to schedule the rebuild of the bound list.
        Window = window;
        // GetPacks always yields the any-pack entry first, and ContentTypeFilter.All starts with
        // All, so both defaults begin unfiltered.
        GamePacks = GamePackChoiceViewModel.GetPacks().ToArray();
        SelectedGamePack = GamePacks.FirstOrDefault();
        ContentTypes = ContentTypeFilter.All.ToArray();
        SelectedContentType = ContentTypes.First();
        Items = items;
        SelectedItems = new ObservableCollection<ICatalogItem>();
        // This direct handler does the group-selection work; the Rx subscription below listens to
        // the same event on its own.
        SelectedItems.CollectionChanged += SelectedItemsOnCollectionChanged;
        // Turns CollectionChanged into a stream of its event args, dropping the sender. Throttle
        // lets a value through only after 500 ms with no further change, so a burst of adds and
        // removes gives one OnThrottledChange call. ObserveOn uses the synchronization context
        // current when the constructor runs, so the callback runs there.
        rx = (from evt in
                    Observable.FromEvent<
                        NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs> (
                        handler =>
                        {
                            return (sender, e) => handler(e);
                        }, fsHandler => SelectedItems.CollectionChanged += fsHandler,
                        fsHandler => SelectedItems.CollectionChanged -= fsHandler)
                      .Throttle(TimeSpan.FromMilliseconds(500))
                      .ObserveOn(SynchronizationContext.Current)
                select evt).Subscribe(x => OnThrottledChange());
    }

    public AssetPickerSelectionMode SelectionMode
    {
        get => selectionMode;
        set
        {
            if (selectionMode == value)
                return;
            selectionMode = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SelectionMode));
        }
    }

    public IWindow Window
    {
        get => window;
        private set
        {
            if (Equals(window, value))
                return;
            window = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Window));
        }
    }

    public string SearchText
    {
        get => _search_text;
        set
        {
            if (string.Equals(_search_text, value, StringComparison.Ordinal))
                return;
            _search_text = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SearchText));
            OnPropertyChanged(nameof(FilteredItems));
        }
    }

    /// <summary>
    /// Two items share a group only when they have the same nonzero PrototypeId, the same IsDebug
    /// flag, the same PackID and the same runtime type. An item with PrototypeId 0 is in no group,
    /// not even with itself.
    /// </summary>
    public virtual bool InGroup(ICatalogItem a, ICatalogItem b)
    {
        return a.PrototypeId != 0UL && a.PrototypeId == b.PrototypeId && a.IsDebug == b.IsDebug && a.PackID == b.PackID &&
               a.GetType() == b.GetType();
    }

    public ICloneListFilter SelectedContentType
    {
        get => _selected_content_type;
        set
        {
            if (Equals(_selected_content_type, value))
                return;
            _selected_content_type = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(SelectedContentType));
        }
    }

    public IEnumerable<ICloneListFilter> ContentTypes
    {
        get => _content_types;
        set
        {
            if (Equals(_content_types, value))
                return;
            _content_types = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ContentTypes));
        }
    }

    public ICloneListFilter SelectedGamePack
    {
        get => _selected_game_pack;
        set
        {
            if (Equals(_selected_game_pack, value))
                return;
            _selected_game_pack = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(SelectedGamePack));
        }
    }

    public IEnumerable<ICloneListFilter> GamePacks
    {
        get => _game_packs;
        set
        {
            if (Equals(_game_packs, value))
                return;
            _game_packs = value;
            IsChanged = true;
            OnPropertyChanged(nameof(GamePacks));
        }
    }

    public ICatalogItem[] Items
    {
        get => _items;
        private set
        {
            if (Equals(_items, value))
                return;
            _items = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(Items));
        }
    }

    public ObservableCollection<ICatalogItem> SelectedItems
    {
        get => selectedItems;
        set
        {
            if (Equals(selectedItems, value))
                return;
            selectedItems = value;
            IsChanged = true;
            // SelectedItem is read from this collection, so its change is announced as well.
            OnPropertyChanged(nameof(SelectedItem));
            OnPropertyChanged(nameof(SelectedItems));
        }
    }

    /// <summary>
    /// Null when nothing is selected; setting it selects that item alone (null selects none).
    /// </summary>
    public virtual ICatalogItem SelectedItem
    {
        get => SelectedItems.FirstOrDefault();
        set
        {
            // Clear raises a Reset with no NewItems, which the selection handler ignores; only the
            // Add that follows runs the group logic.
            SelectedItems.Clear();
            if (value != null)
                SelectedItems.Add(value);
        }
    }

    /// <summary>
    /// Created on first use and then kept; its contents are replaced but the instance never is, so
    /// bindings to it stay attached.
    /// </summary>
    public ObservableCollection<ICatalogItem> FilteredItemsBinding =>
        filtered_items_binding ?? (filtered_items_binding = new ObservableCollection<ICatalogItem>());

    /// <summary>
    /// Evaluated lazily, so each enumeration applies the filters as they stand at that moment. A
    /// null Items array gives an empty sequence, and subclasses narrow the result further in their
    /// overrides.
    /// </summary>
    public virtual IEnumerable<ICatalogItem> FilteredItems => (Items?.Where(x =>
                                                                      SelectedContentType.Filter(x) &&
                                                                      SelectedGamePack.Filter(x) &&
                                                                      SearchFilter(x, SearchText)
                                                                  ) ??
                                                               Enumerable.Empty<ICatalogItem>());

    /// <summary>
    /// Case-insensitive substring match using ToLower on both sides. A null or empty query matches
    /// every item, while an item with no SearchText fails any non-empty query; for example "wal"
    /// matches "Brick Wall".
    /// </summary>
    public bool SearchFilter(ICatalogItem item, string s)
    {
        return string.IsNullOrEmpty(s) ||
               !string.IsNullOrEmpty(item.SearchText) && item.SearchText.ToLower().Contains(s.ToLower());
    }

    public virtual void Dispose()
    {
        // Setting Items to null raises a FilteredItems change, which schedules the bound list to
        // be emptied.
        if (Items != null)
            Items = null;
        if (SelectedItems == null)
            return;
        SelectedItems.CollectionChanged -= SelectedItemsOnCollectionChanged;
    }

    public override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        // Only a FilteredItems notification triggers the rebuild; any other name just goes to the
        // base.
        if (propertyName != nameof(FilteredItems))
            return;
        // The rebuild is queued on the window, so FilteredItems is enumerated when the queued work
        // runs and reflects the filter state at that time. Each queued rebuild clears the list and
        // then refills it.
        Window.BeginInvoke(() =>
        {
            FilteredItemsBinding.Clear();
            foreach (var filteredItem in FilteredItems) FilteredItemsBinding.Add(filteredItem);
        });
    }

    public void ClearSelection()
    {
        Window.BeginInvoke(() =>
        {
            // Only selected items that the current filters hide are deselected; visible selections
            // stay. The ToArray snapshot lets items be removed while looping.
            foreach (var c in SelectedItems.ToArray())
            {
                if (!FilteredItems.Contains(c))
                    SelectedItems.Remove(c);
            }
        });
    }

    public void RefreshSelection()
    {
    }

    /// <summary>
    /// True while the queued adjustment below edits SelectedItems, so the CollectionChanged events
    /// it raises are not handled again.
    /// </summary>
    private bool updatingSelection;

    protected virtual void OnThrottledChange()
    {
    }

    protected virtual void SelectedItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (updatingSelection)
            return;
        // Only the first added item drives the adjustment. Removals and resets carry no NewItems
        // and stop here.
        var obj = e.NewItems?[0] as ICatalogItem;
        if (obj == null)
            return;
        // By operator precedence this is true in Grouped mode whatever keys are held, or in Single
        // mode when Shift is held and the item has a nonzero PrototypeId. In Multiple mode it is
        // always false.
        var multi_select = obj.PrototypeId > 0UL && Window.Keyboard.IsShiftPressed &&
                           SelectionMode == AssetPickerSelectionMode.Single || SelectionMode == AssetPickerSelectionMode.Grouped;
        // Candidates come from the whole Items array, not the filtered view, so group members
        // hidden by filters are selected too. Example: in Grouped mode, adding an item with
        // PrototypeId 7 also adds every unselected item with PrototypeId 7 and the same IsDebug,
        // PackID and type.
        var adding = Items.Where(item => multi_select && InGroup(item, obj) && !SelectedItems.Contains(item))
            .ToArray();
        // Outside Multiple mode, everything outside the new item's group is deselected, even when
        // multi_select is false.
        var removing = SelectedItems.Where(item => SelectionMode != AssetPickerSelectionMode.Multiple &&
                                                   item != obj && !InGroup(item, obj))
            .ToArray();
        // The edits are queued instead of made inside the handler, because an ObservableCollection
        // with more than one CollectionChanged handler, as here, throws if it is changed while it
        // is raising that event.
        Window.BeginInvoke(() =>
        {
            updatingSelection = true;
            foreach (var catalogItem in removing) SelectedItems.Remove(catalogItem);
            // Contains is checked again because the collection may have changed between computing
            // adding and this queued run.
            foreach (var catalogItem in adding)
                if (!SelectedItems.Contains(catalogItem))
                    SelectedItems.Add(catalogItem);
            updatingSelection = false;
        });
    }

    #region Private Fields

    private AssetPickerSelectionMode selectionMode;
    private IWindow window;
    private string _search_text;
    private ICloneListFilter _selected_content_type;
    private IEnumerable<ICloneListFilter> _content_types;
    private ICloneListFilter _selected_game_pack;
    private IEnumerable<ICloneListFilter> _game_packs;
    private ICatalogItem[] _items;
    private ObservableCollection<ICatalogItem> filtered_items_binding;
    private ObservableCollection<ICatalogItem> selectedItems;
    private IDisposable rx;

    #endregion
}
