namespace SolneNia
{
    /// <summary>
    /// Holds the value that a QuaternionEditorViewController shows: the editor reads it when it
    /// refreshes and writes it back after each edit.
    /// </summary>
    public interface IQuaternionEditorDelegate
    {
        void GetQuaternionValue(QuaternionEditorViewController quaternionEditorViewController, out float x, out float y, out float z, out float w);

        void SetQuaternionValue(QuaternionEditorViewController quaternionEditorViewController, float x, float y, float z, float w);
    }
}
