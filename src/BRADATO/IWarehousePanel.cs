namespace BRADATO
{
    /// <summary>
    /// A child of the Warehouse that shows its list; the Warehouse hands it the list while it is
    /// shown and takes it back (null) when it goes away.
    /// </summary>
    public interface IWarehousePanel
    {
        IWarehouseListSource ViewModel { get; set; }
    }
}
