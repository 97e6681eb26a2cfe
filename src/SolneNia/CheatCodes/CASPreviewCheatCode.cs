/*
 * Registers the "cas-preview" cheat code, which ignores its document and arguments and opens the
 * game content browser in CAS mode, the same window that ShowGameContentBrowserCommand builds.
 */
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.Commands;

namespace SolneNia.CheatCodes
{
    [StudioCheatCode("cas-preview", Description = "Allows previewing CAS items (Studio and Warehouse) without creating a package.", MenuDeprecatedMessage = new[] { "menu_tools", "Tools_BrowseGameContent" })]
    internal class CASPreviewCheatCode : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            new ShowGameContentBrowserCommand().Execute("CAS");
        }
    }
}
