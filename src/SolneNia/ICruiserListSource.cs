using System.Collections.Generic;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia
{
    /// <summary>
    /// What the cruiser's thumbnail list shows: the resources with thumbnails, and the selection
    /// it writes back.
    /// </summary>
    public interface ICruiserListSource : IWarehouseResourceList
    {
        IEnumerable<WarehouseResourceViewModelBase> ThumbnailResources { get; }

        WarehouseResourceViewModelBase SelectedResource { set; }
    }
}
