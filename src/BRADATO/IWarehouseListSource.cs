using System.Collections.Generic;
using Foundation;
using SolneNia.ViewModels.Warehouse;

namespace BRADATO
{
    /// <summary>
    /// The resources that a Warehouse list (table) shows, sorted by its sort descriptors, and its
    /// selection.
    /// </summary>
    public interface IWarehouseListSource
    {
        IEnumerable<WarehouseResourceViewModelBase> Resources { get; }
        IEnumerable<WarehouseResourceViewModelBase> SelectedResources { get; set; }
        WarehouseResourceViewModelBase SelectedResource { set; }
        NSSortDescriptor[] SortDescriptors { get; set; }
    }
}
