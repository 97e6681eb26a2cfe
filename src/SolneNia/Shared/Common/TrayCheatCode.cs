/*
 * Opens the tray manager window for the current document.
 */
using System.Windows.Controls;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("tray", Description = "Shows all items in the tray folder and has an option to export a saved sim as a .SimInfo resource.", MenuDeprecatedMessage = new[]
    {
        "menu_content_management",
        "tools_tray"
    })]
    class TrayCheatCode : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            d.Window.ShowTrayManager();
        }
    }
}
