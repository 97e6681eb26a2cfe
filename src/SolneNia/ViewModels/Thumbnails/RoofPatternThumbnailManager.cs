/*
 * Roof pattern thumbnails keep the inherited numbering and define sizes 32, 64, 78 and 116 for
 * keys 0 to 3.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;

namespace SolneNia.ViewModels.Thumbnails
{
	public class RoofPatternThumbnailManager : CatalogThumbnailManager
	{
		public RoofPatternThumbnailManager(ISims4CustomContent parent) : base(parent) { }
		/// <summary>
		/// A new dictionary is returned on every read.
		/// </summary>
		public override Dictionary<uint, int> ThumbnailSizes => new Dictionary<uint, int>()
		{
			{ 0, 32 },
			{ 1, 64 },
			{ 2, 78 },
			{ 3, 116 },
		};
	}
}
