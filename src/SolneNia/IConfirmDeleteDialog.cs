namespace SolneNia
{
    /// <summary>
    /// The dialog that lists the resources about to be deleted and asks to go ahead.
    /// </summary>
    public interface IConfirmDeleteDialog : IModal, IHasWindow
    {
    }
}
