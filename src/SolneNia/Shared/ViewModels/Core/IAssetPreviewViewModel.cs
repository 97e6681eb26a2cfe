using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.ViewModels.Core;

/// <summary>
/// A catalog picker that shows the picked item as a studio preview beside its resource list.
/// </summary>
public interface IAssetPreviewViewModel : IAssetPickerViewModel
{
    IStudioView Preview { get; }

    WarehousePackageViewModel? Warehouse { get; }

    ICatalogItem SelectedItem { get; }
}
