/*
 * For a CAS part, calls CASNormalRetainer.RetainNormals with the part resource, the global files
 * and the package source. The done alert appears even when the view model is not a CAS part.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.ViewModels.CAS;

namespace SolneNia.Shared.Common
{
    public class FixNeckSeamCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d.StudioViewModel is CASStandalone cas)
            {
                CASNormalRetainer.RetainNormals(cas.PartResource, d.App.GlobalFiles, d.PackageSource);
            }

            d.Window.Alert(SolneNia.Resources.Strings.generic_done);
        }
    }
}
