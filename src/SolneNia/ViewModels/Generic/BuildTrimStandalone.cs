/*
 * Custom content for a standalone trim resource type T. Its swatches are built as
 * BuildTrimSwatchContent sharing this object's remote source and local package, so trim lookups
 * and material lists come from that class.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Generic;
using SolneNia.Data.IO.Core;

namespace SolneNia.ViewModels.Generic
{
    public class BuildTrimStandalone<T> : BuyBuildSims4CustomContent<T>  where T: PackedResource, IBuildTrim, new()
    {
        public BuildTrimStandalone(IWindow window, IResourceProvider r, IDBPFPackage p, ulong prototype_id) : base(window, r, p, prototype_id)
        {
        }
        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new BuildTrimSwatchContent(RemoteSource, LocalPackage, this, resource);
        }
    }
}
