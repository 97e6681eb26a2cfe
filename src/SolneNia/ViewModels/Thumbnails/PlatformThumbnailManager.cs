/*
 * Platform thumbnails get instance-based group numbers and sizes for keys 3 and 2.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;

namespace SolneNia.ViewModels.Thumbnails
{
	public class PlatformThumbnailManager : CatalogThumbnailManager
	{
		public PlatformThumbnailManager(ISims4CustomContent other) : base(other) { }
		public override uint DetermineGroupNumber(uint group)
		{
			// Group 3 with an instance whose low 28 bits are 0x0000001 yields 0x13.
			return (uint)(SwatchResource.Key.Instance & 0xFFFFFFFul) << 4 | group;
		}
		public override Dictionary<uint, int> ThumbnailSizes => new Dictionary<uint, int>()
		{
			{ 3, 116 },
			{ 2, 78 },
		};
	}
}
