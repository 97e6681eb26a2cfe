/*
 * Ties a catalog content view model to one resource class T and hands typeof(T) to the non-generic
 * base. The shorter constructor chains to the longer one and supplies the application's global
 * files as the remote source.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;

namespace SolneNia.ViewModels.Generic
{
    public abstract class CatalogSims4CustomContent<T> : CatalogSims4CustomContent where T : IPackedResource, ISwatchResource, new()
    {

        protected CatalogSims4CustomContent(IWindow window, IDBPFPackage localPackage, ulong prototype_id) : this(window, AppModel.Instance.GlobalFiles, localPackage, prototype_id)
        {

        }

        protected CatalogSims4CustomContent(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(window, remoteSource, localPackage, prototype_id, typeof(T))
        {

        }

    }
}
