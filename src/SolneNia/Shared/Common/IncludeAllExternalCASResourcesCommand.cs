/*
 * For a CAS part, includes the mesh, then makes local every swatch texture whose image key
 * instance is non-zero, and reports done.
 */
using SolneNia.Resources;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Generic;
using System.Linq;

namespace SolneNia.Shared.Common
{
    public class IncludeAllExternalCASResourcesCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var cas = d.StudioViewModel as CASStandalone;
            if (cas == null)
            {
                return;
            }

            cas.IncludeMesh();
            foreach (var swatch in cas.Swatches)
            {
                // Textures whose image key instance is 0 are skipped.
                var textures = swatch.Textures.Where(x => x.Image.Key.Instance > 0);
                foreach (var texture in textures)
                {
                    // The flag passed to MakeLocal is the inverse of the part's IsOverride.
                    texture.MakeLocal(!cas.IsOverride);
                }
            }

            d.Window.Alert(Strings.generic_done);
        }
    }
}
