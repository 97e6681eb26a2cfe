using SolneNia.Shared;

namespace SolneNia
{
    /// <summary>
    /// The program's main window, through which the app model reaches the open document and the
    /// main menus.
    /// </summary>
    public interface IHomeWindow : IWindow
    {
        new MainWindowViewModel ViewModel { get; }
    }
}
