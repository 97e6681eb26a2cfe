namespace SolneNia
{
    /// <summary>
    /// A Mac controller that shows one editor tab of an open project (a studio, the tuning
    /// editor); the document's window hands it the tab's view model.
    /// </summary>
    public interface IStudioViewController
    {
        IStudioView ViewModel { get; set; }
    }
}
