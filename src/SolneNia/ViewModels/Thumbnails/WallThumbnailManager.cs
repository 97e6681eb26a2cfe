/*
 * Wall pattern thumbnails take a WallPatternStandalone as parent and define sizes for keys 0 to 3.
 */
using SolneNia.Data.IO.Core;
using SolneNia.ViewModels.BuildBuy;
using System.Collections.Generic;

namespace SolneNia.ViewModels.Thumbnails
{
	public class WallThumbnailManager : CatalogThumbnailManager
	{
		public WallThumbnailManager(WallPatternStandalone parent) : base(parent) { }
		/// <summary>
		/// These are the same four sizes as floors and foundations, listed from key 3 down.
		/// </summary>
		public override Dictionary<uint, int> ThumbnailSizes => new Dictionary<uint, int>()
		{
			{ 3, 116 },
			{ 2, 78 },
			{ 1, 64 },
			{ 0, 32 }
		};
	}
}
