namespace SolneNia.ViewModels
{
    /// <summary>
    /// An editor that loads its content on first use rather than when its document opens.
    /// </summary>
    public interface IInitialize
    {
        bool Initialized { get; }
        void Init();
    }
}
