/*
 * Lists floor thumbnail sizes for keys 0 to 3 and keeps the inherited group and instance
 * numbering.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;

namespace SolneNia.ViewModels.Thumbnails
{
	public class FloorThumbnailManager : CatalogThumbnailManager
	{
		public FloorThumbnailManager(ISims4CustomContent parent) : base(parent) { }
		/// <summary>
		/// Keys run from 0 to 3 with sizes growing from 32 to 116; a fresh dictionary is returned
		/// on each read.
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
