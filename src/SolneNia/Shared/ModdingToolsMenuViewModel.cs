using System.Windows.Input;
using SolneNia.ViewModels;

namespace SolneNia.Shared
{
    /// <summary>
    /// The modding tools menu: the tool windows of the main window. Each entry runs the main
    /// window's command when chosen, so the menu can be built before the main window's model is.
    /// </summary>
    public class ModdingToolsMenuViewModel : MenuItemViewModel
    {
        public ModdingToolsMenuViewModel()
        {
            Text = "menu_tools_modding";
            Submenu.Add(Tool("menu_tools_hash", vm => vm.HashGeneratorDialogCommand));
            Submenu.Add(Tool("tools_string_table_lookup", vm => vm.ShowStringTableLookupCommand));
            Submenu.Add(Tool("menu_tools_game_file_cruiser", vm => vm.ShowCruiserCommand));
            Submenu.Add(Tool("tools_color_palette", vm => vm.ColorPaletteCommand));
            Submenu.Add(Tool("menu_tools_screenshot_manager", vm => vm.ScreenshotManager));
            Submenu.Add(Tool("tools_tray", vm => vm.TrayManagerCommand));
        }

        private static MenuItemViewModel Tool(string text, System.Func<MainWindowViewModel, ICommand> command) => new()
        {
            Text = text,
            Command = new GenericUserCommand(() => command(AppModel.Instance.HomeWindow.ViewModel).Execute(null)),
        };
    }
}
