using System.Collections.Generic;
using Foundation;
using SolneNia.ViewModels.Warehouse;

namespace BRADATO
{
    /// <summary>
    /// What a warehouse resource table shows: the resources in the table's sort order, and the
    /// selection and sort that the table writes back.
    /// </summary>
    public interface IWarehouseListSource
    {
        IEnumerable<WarehouseResourceViewModelBase> Resources { get; }

        IEnumerable<WarehouseResourceViewModelBase> SelectedResources { get; set; }

        WarehouseResourceViewModelBase SelectedResource { set; }

        NSSortDescriptor[] SortDescriptors { set; }
    }
}
