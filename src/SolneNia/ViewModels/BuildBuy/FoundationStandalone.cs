/*
 * Standalone editor for a foundation resource whose only customization is building a
 * FoundationSwatchContent for each swatch resource.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public class FoundationStandalone : BuyBuildSims4CustomContent<FoundationResource>
    {
        public FoundationStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(window, remoteSource, localPackage, prototype_id)
        {
        }

        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new FoundationSwatchContent(this.RemoteSource, this.LocalPackage, this, resource);
        }
    }
}
