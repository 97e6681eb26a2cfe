/*
 * Exports the selected resource or resources through the window, optionally in batch.
 */
namespace SolneNia.ViewModels.Warehouse;

public interface IResourcePorter
{
    Task ExportResources(IWindow window, bool show_explorer, bool batch, WarehouseResourceViewModelBase selected_resource, IEnumerable<WarehouseResourceViewModelBase> selected_resources);
}
