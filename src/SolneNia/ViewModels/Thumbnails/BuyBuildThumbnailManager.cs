/*
 * Chooses instance and group numbers for buy/build thumbnails from the swatch's key, following the
 * instance and group strategies passed in, and reports the thumbnail sizes supplied at
 * construction.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;

namespace SolneNia.ViewModels.Thumbnails
{
    public class BuyBuildThumbnailManager : CatalogThumbnailManager
    {
        private readonly ThumbnailGroupStrategy thumbnailGroupStrategy;
        private readonly ThumbnailInstanceStrategy thumbnailInstanceStrategy;
        private readonly IDictionary<uint, int> sizes;

        public BuyBuildThumbnailManager(ISims4CustomContent parent, ThumbnailGroupStrategy thumbnailGroupStrategy, ThumbnailInstanceStrategy thumbnailInstanceStrategy, IDictionary<uint, int> sizes) : base(parent)
        {
            this.thumbnailGroupStrategy = thumbnailGroupStrategy;
            this.thumbnailInstanceStrategy = thumbnailInstanceStrategy;
            this.sizes = sizes;
        }

        public override ulong DetermineInstanceNumber()
        {
            ulong instance;

            if (thumbnailInstanceStrategy == ThumbnailInstanceStrategy.Object)
            {
                // A key whose upper 32 bits are zero keeps only its low 28 bits, so 0x12345678
                // becomes 0x02345678; a key such as 0x1_00000005 is kept whole.
                instance = (SwatchResource.Key.Instance & 0xFFFF_FFFF_0000_0000u) > 0 ? SwatchResource.Key.Instance : (SwatchResource.Key.Instance & 0x0FFFFFFFu);
            }
            else
            {
                instance = SwatchResource.Key.Instance;
            }

            return instance;
        }

        public override uint DetermineGroupNumber(uint group)
        {
            uint num;
            switch (thumbnailGroupStrategy)
            {
                case ThumbnailGroupStrategy.Size:
                    num = group;
                    break;
                case ThumbnailGroupStrategy.InstanceLeft8:
                    // The low 28 bits of the instance, shifted left by 4, leave the bottom nibble
                    // for the group: instance 0x123 with group 2 gives 0x1232, and a group above
                    // 15 overlaps instance bits.
                    num = (uint)(((SwatchResource.Key.Instance & 0x0FFFFFFFu) << 4) | group);
                    break;
                default:
                    throw new System.NotSupportedException();
            }

            return num;
        }

        private static Dictionary<uint, int> allSizes = new Dictionary<uint, int>
        {
            {0, 32},
            {1, 64},
            {2, 78},
            {3, 116}
        };

        /// <summary>
        /// Returns the dictionary given to the constructor, not a copy.
        /// </summary>
        public override IDictionary<uint, int> ThumbnailSizes => sizes;
    }
}
