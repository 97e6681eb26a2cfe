/*
 * Adds a debug switch to the asset picker: only items whose IsDebug equals ShowDebug pass, so
 * debug and regular items are never listed together, and the default false hides debug items.
 */
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared.ViewModels.Core;

public class GenericBuyBuildPickerViewModel(IWindow window, SolneNia.ViewModels.ICatalogItem[] items)
    : AssetPickerViewModel(window, items)
{
    public bool ShowDebug
    {
        get => showDebug;
        set
        {
            if (showDebug == value)
                return;
            showDebug = value;
            IsChanged = true;
            // Raised first so the bound list is rebuilt with the new flag.
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(ShowDebug));
        }
    }

    public override IEnumerable<SolneNia.ViewModels.ICatalogItem> FilteredItems =>
        base.FilteredItems.Where(x => x.IsDebug == ShowDebug);

    private bool showDebug;
}
