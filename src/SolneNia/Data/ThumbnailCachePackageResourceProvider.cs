/*
 * Serves resources from whatever package the cache provider returns, re-reading it on every
 * Package access and falling back to a newly constructed DBPFPackage when it returns null.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Thumbnails;

namespace SolneNia.Data;
public class ThumbnailCachePackageResourceProvider(IThumbnailCachePackageProvider cache_provider) : PackageResourceProviderBase
{
	private readonly IThumbnailCachePackageProvider cache_provider = cache_provider;

	public override IDBPFPackage Package => cache_provider.GetCache() ?? new DBPFPackage();
}
