namespace SolneNia
{
    /// <summary>
    /// An editor tab of an open project: its title, and its place among the tabs (lower first).
    /// </summary>
    public interface IStudioView
    {
        string Title { get; }
        int SortOrder { get; }
    }
}
