namespace SolneNia
{
    /// <summary>
    /// The dialog in which the user sets the options of an object clone.
    /// </summary>
    public interface ICustomizeCloneDialog : IHasWindow
    {
    }
}
