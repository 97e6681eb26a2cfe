/*
 * Runs variant cleanup on the open document when its view model is a BuyBuildSims4CustomContent,
 * then tells the user it is done.
 */
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared.Common
{
    public class CleanMaterialVariants : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var cc = d?.StudioViewModel as BuyBuildSims4CustomContent;
            // A null document or any other kind of view model ends the command silently, with no
            // alert.
            if (cc == null)
            {
                return;
            }

            cc.CleanupVariants();
            d.Window.Alert(Strings.generic_done);
        }
    }
}
