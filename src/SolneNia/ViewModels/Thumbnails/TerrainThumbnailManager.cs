/*
 * Terrain thumbnails keep the inherited numbering and use larger sizes at the top keys than the
 * other catalog kinds.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;

namespace SolneNia.ViewModels.Thumbnails
{
	public class TerrainThumbnailManager : CatalogThumbnailManager
	{
		public TerrainThumbnailManager(ISims4CustomContent parent) : base(parent) { }
		/// <summary>
		/// Key 3 maps to 512 and key 2 to 256, where the other managers use 116 and 78.
		/// </summary>
		public override Dictionary<uint, int> ThumbnailSizes => new Dictionary<uint, int>()
		{
			{ 3, 512 },
			{ 2, 256 },
			{ 1, 64  },
			{ 0, 32 }
		};
	}
}
