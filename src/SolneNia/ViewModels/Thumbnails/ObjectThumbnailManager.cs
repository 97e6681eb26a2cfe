/*
 * Object thumbnails derive both the group and the instance from the swatch instance, and define
 * sizes for keys 3, 2 and 0, leaving out key 1.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;

namespace SolneNia.ViewModels.Thumbnails
{
	public class ObjectThumbnailManager : CatalogThumbnailManager
	{
		public ObjectThumbnailManager(ISims4CustomContent parent) : base(parent)
		{
		}

		public override uint DetermineGroupNumber(uint group)
		{
			// Uses the same packing as the fence manager: the low 28 instance bits shifted left by
			// four, with the group ORed into the low four bits.
			return (uint)(SwatchResource.Key.Instance & 0xFFFFFFFul) << 4 | group;
		}

		public override ulong DetermineInstanceNumber()
		{
			// An instance with any bit set in its high 32 bits is used whole; otherwise only its
			// low 28 bits remain, so 0x0000000012345678 becomes 0x02345678 while
			// 0x1000000012345678 is kept.
			return (SwatchResource.Key.Instance & 0xFFFFFFFF00000000) > 0 ? SwatchResource.Key.Instance : SwatchResource.Key.Instance & 0xFFFFFFFul;
		}

		public override Dictionary<uint, int> ThumbnailSizes => new Dictionary<uint, int>()
			{
				{ 3, 116 },
				{ 2, 78 },
				{ 0, 32 }
			};
	}
}
