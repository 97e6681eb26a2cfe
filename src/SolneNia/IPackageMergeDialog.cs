namespace SolneNia
{
    /// <summary>
    /// The package merge tool's window; the merge reports to the user through it.
    /// </summary>
    public interface IPackageMergeDialog : IHasWindow
    {
    }
}
