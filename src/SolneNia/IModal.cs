namespace SolneNia
{
    /// <summary>
    /// Marks a dialog that is shown modally, on top of the window that opened it.
    /// </summary>
    public interface IModal
    {
    }
}
