/*
 * Gives access to the game's thumbnail cache package and removes stale thumbnails from it. The
 * provider keeps one open package. It reopens the package when the file is newer than the last
 * load or the path changed, and returns null when the file is missing or cannot be opened. The
 * cache asks the provider for the package on every call. Removal edits both the cache's index
 * resource and the package, then saves only if something matched.
 */
using SolneNia.Core;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.Util;

namespace SolneNia.ViewModels.Thumbnails;

public class DefaultThumbnailCacheProvider : IThumbnailCachePackageProvider
{
	IDBPFPackage package;
	DateTime package_last_updated;

	public IDBPFPackage GetCache()
	{
		var catalog_path = AppGlobals.EAThumbnailCache;
		if (File.Exists(catalog_path))
		{
			// With no package loaded the reload happens anyway; otherwise the file's write time is
			// compared with the time of the last load.
			var last_write = DateTime.MaxValue;
			if (package != null)
				last_write = File.GetLastWriteTimeUtc(catalog_path);
			if (package == null || last_write > package_last_updated || package.Filename != catalog_path)
				try
				{
					// If the file exists but cannot be read, the previously opened package is kept
					// and returned unchanged.
					if (File.Exists(AppGlobals.EAThumbnailCache) && FileUtil.CanReadFile(AppGlobals.EAThumbnailCache))
					{
						package?.Dispose();
						package_last_updated = last_write;
						package = new DBPFPackage(AppGlobals.EAThumbnailCache);
						// The write time is read again after opening, so a later change to the
						// file triggers another reload.
						package_last_updated = File.GetLastWriteTimeUtc(catalog_path);
					}
				}
				catch (Exception ex)
				{
					// A failed open is logged and leaves no package, so callers get null.
					BRADATOLog.Instance.Log(ex);
					package = null;
				}
		}
		else
		{
			package = null;
		}

		return package;
	}
}

public class DefaultThumbnailCache : IThumbnailCache
{
	IThumbnailCachePackageProvider provider;

	public DefaultThumbnailCache() : this(AppModel.Instance.LocalThumbnailCache) { }

	public DefaultThumbnailCache(IThumbnailCachePackageProvider provider) => this.provider = provider;

	/// <summary>
	/// Fetched on every access, so a file updated on disk is picked up by the next call.
	/// </summary>
	protected virtual IDBPFPackage Cache => provider.GetCache();

	public CatalogThumbnail FindKey(IResourceKey key) => Cache?.FetchResource<CatalogThumbnail>(key);

	public void RemoveFromCache(uint type, uint group, ulong instance)
	{
		var thumbs = Cache;
		if (thumbs == null)
			return;
		var saveFile = false;
		// Only the first index resource in the package is used.
		var msthumbs = thumbs.FindAllByType(ThumbnailCacheResource.Type).Select(x => thumbs.FetchResource<ThumbnailCacheResource>(x))
			.FirstOrDefault();
		if (msthumbs != null)
		{
			var t = type;
			var g = group;
			// Instances are compared without their top four bits, so 0x1000000000000005 and 0x5
			// match.
			var i = instance & 0xFFFFFFFFFFFFFFF;
			// The matches are copied to an array before the loop, because the loop removes entries
			// from the same collection.
			foreach (var entry in msthumbs.Entries.Where(x =>
						 x.Key.Type == t &&
						 x.Key.Group == g &&
						 (x.Key.Instance & 0xFFFFFFFFFFFFFFF) == i)
					 .ToArray())
			{
				msthumbs.Entries.Remove(entry);
				thumbs.Remove(entry.Key);
				saveFile = true;
			}
		}

		// The package is written back only when at least one entry was removed.
		if (saveFile)
			thumbs.Save();
	}
}
