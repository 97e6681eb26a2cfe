namespace BRADATO
{
    /// <summary>
    /// A child panel of the warehouse that reads its resources from a list source; the warehouse
    /// hands it null when the warehouse goes out of sight.
    /// </summary>
    public interface IWarehousePanel
    {
        IWarehouseListSource ViewModel { set; }
    }
}
