namespace SolneNia.ViewModels.Warehouse;

/// <summary>
/// A list of resources whose selection a view can set.
/// </summary>
public interface IWarehouseResourceList
{
    IEnumerable<WarehouseResourceViewModelBase> SelectedResources { get; set; }
}
