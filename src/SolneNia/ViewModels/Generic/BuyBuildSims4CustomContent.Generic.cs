/*
 * Ties the buy/build content view model to one resource class T and hands typeof(T) to the
 * non-generic base, which uses it to find and load that class's resources.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.Generic
{
    public abstract class BuyBuildSims4CustomContent<T> : BuyBuildSims4CustomContent where T : PackedResource, ISwatchResource, IBuyBuildCatalogResource, new()
    {
        protected BuyBuildSims4CustomContent(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(window, remoteSource, localPackage, prototype_id, typeof(T))
        {

        }
    }
}
