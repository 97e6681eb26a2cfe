using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Core;

/// <summary>
/// A catalog picker as its views see it: the items left by the content, pack and search filters,
/// and the items picked.
/// </summary>
public interface IAssetPickerViewModel : INotifyPropertyChanged
{
    string SearchText { get; set; }

    ICloneListFilter SelectedContentType { get; set; }

    IEnumerable<ICloneListFilter> ContentTypes { get; }

    ICloneListFilter SelectedGamePack { get; set; }

    IEnumerable<ICloneListFilter> GamePacks { get; }

    IEnumerable<ICatalogItem> FilteredItems { get; }

    ObservableCollection<ICatalogItem> SelectedItems { get; }

    void RefreshSelection();
}
