using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;

namespace SolneNia.ViewModels.Thumbnails;

/// <summary>
/// The catalog thumbnails that the game keeps in its thumbnail cache.
/// </summary>
public interface IThumbnailCache
{
	/// <summary>
	/// The cached thumbnail of the key, or null.
	/// </summary>
	CatalogThumbnail FindKey(IResourceKey key);

	/// <summary>
	/// Drops the cached thumbnails of a catalog item, so the game draws them again.
	/// </summary>
	void RemoveFromCache(uint type, uint group, ulong instance);
}
