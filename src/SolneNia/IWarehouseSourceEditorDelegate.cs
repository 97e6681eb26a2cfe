namespace SolneNia
{
    /// <summary>
    /// Hears the text that the user edited in a Warehouse source editor.
    /// </summary>
    public interface IWarehouseSourceEditorDelegate
    {
        void OnSourceUpdated(object sender, string source);
    }
}
