using SolneNia.Resources;
using SolneNia.Shared.UI.Cheats.DecompileAllLooks;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.ObjectCatalog;

namespace SolneNia.Shared.Common
{
    public class CleanMaterialVariants : StudioPackageCommand
    {
        /// <summary>
        /// Does nothing unless the open document is build/buy custom content.
        /// </summary>
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var cc = d?.StudioViewModel as BuyBuildSims4CustomContent;
            if (cc == null)
            {
                return;
            }

            cc.CleanupVariants();
            d.Window.Alert(Strings.generic_done);
        }
    }
}
