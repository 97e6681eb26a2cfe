/*
 * Registers the "object-preview" cheat code, which ignores its document and arguments and opens
 * the game content browser in Object mode through ShowGameContentBrowserCommand.
 */
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.Commands;

namespace SolneNia.CheatCodes
{
    [StudioCheatCode("object-preview", Description = "Allows previewing objects (Studio and Warehouse) without creating a package.", MenuDeprecatedMessage = new[] { "menu_tools", "Tools_BrowseGameContent" })]
    internal class ObjectPreviewCheatCode : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            new ShowGameContentBrowserCommand().Execute("Object");
        }
    }
}
