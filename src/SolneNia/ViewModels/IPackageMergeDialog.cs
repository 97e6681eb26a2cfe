namespace SolneNia.ViewModels
{
    /// <summary>
    /// The dialog that hosts a PackageMergeViewModel: its window picks the files and shows the
    /// progress and the result.
    /// </summary>
    public interface IPackageMergeDialog
    {
        IWindow Window { get; }
    }
}
