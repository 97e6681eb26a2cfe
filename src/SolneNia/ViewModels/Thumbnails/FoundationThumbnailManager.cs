/*
 * Foundation thumbnails use the same instance-derived group numbers as fence, platform and object
 * thumbnails, with sizes for keys 0 to 3.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;

namespace SolneNia.ViewModels.Thumbnails
{
	public class FoundationThumbnailManager :CatalogThumbnailManager
	{
		public FoundationThumbnailManager(ISims4CustomContent other) : base(other) { }

		/// <summary>
		/// The low 28 bits of the instance, shifted left by four, leave the lowest four bits for
		/// the group: instance 0xABCDEF01 keeps 0xBCDEF01, and group 3 gives 0xBCDEF013.
		/// </summary>
		public override uint DetermineGroupNumber(uint group)
		{
			return (uint)(SwatchResource.Key.Instance & 0xFFFFFFFul) << 4 | group;
		}

		public override Dictionary<uint, int> ThumbnailSizes => new Dictionary<uint, int>()
		{
			{ 3, 116 },
			{ 2, 78 },
			{ 1, 64 },
			{ 0, 32 }
		};
	}
}
