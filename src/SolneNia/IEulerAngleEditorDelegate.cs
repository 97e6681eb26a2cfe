namespace SolneNia
{
    /// <summary>
    /// Holds the value that a EulerAngleEditorViewController shows: the editor reads it when it
    /// refreshes and writes it back after each edit.
    /// </summary>
    public interface IEulerAngleEditorDelegate
    {
        void GetEulerAngleValue(EulerAngleEditorViewController eulerAngleEditorViewController, out float x, out float y, out float z);

        void SetEulerAngleValue(EulerAngleEditorViewController eulerAngleEditorViewController, float x, float y, float z);
    }
}
