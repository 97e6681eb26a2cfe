namespace SolneNia
{
    /// <summary>
    /// Told when the text of a source editor is changed in the editor.
    /// </summary>
    public interface IWarehouseSourceEditorDelegate
    {
        void OnSourceUpdated(object sender, string source);
    }
}
