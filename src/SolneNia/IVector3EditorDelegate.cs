namespace SolneNia
{
    /// <summary>
    /// Holds the value that a Vector3EditorViewController shows: the editor reads it when it
    /// refreshes and writes it back after each edit.
    /// </summary>
    public interface IVector3EditorDelegate
    {
        void GetVector3Value(Vector3EditorViewController vector3EditorViewController, out float x, out float y, out float z);

        void SetVector3Value(Vector3EditorViewController vector3EditorViewController, float x, float y, float z);
    }
}
