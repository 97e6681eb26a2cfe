using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.Thumbnails;

/// <summary>
/// Hands out the package that holds the thumbnail cache, or null while there is none.
/// </summary>
public interface IThumbnailCachePackageProvider
{
	IDBPFPackage GetCache();
}
