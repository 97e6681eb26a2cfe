/*
 * Gives fence catalog thumbnails a group number built from the swatch instance, and defines sizes
 * only for thumbnail keys 3 and 2.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;

namespace SolneNia.ViewModels.Thumbnails
{
	public class FenceThumbnailManager : CatalogThumbnailManager
	{
		public FenceThumbnailManager(ISims4CustomContent other) : base(other) { }
		/// <summary>
		/// Keeps the low 28 bits of the swatch instance, shifts them left by four and ORs in the
		/// group: instance 0x1234567 with group 2 gives 0x12345672. A group above 15 would overlap
		/// the instance bits.
		/// </summary>
		public override uint DetermineGroupNumber(uint group)
		{
			return (uint)(SwatchResource.Key.Instance & 0xFFFFFFFul) << 4 | group;
		}
		/// <summary>
		/// A new dictionary mapping thumbnail key to size is built on each read.
		/// </summary>
		public override Dictionary<uint, int> ThumbnailSizes => new Dictionary<uint, int>()
		{
			{ 3, 116 },
			{ 2, 78 }
		};
	}
}
