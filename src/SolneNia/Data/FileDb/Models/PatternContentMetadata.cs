/*
 * Metadata rows for buy/build catalog types that share a common catalog block.
 * BuyBuildContentMetadata declares the shared columns, and BuyBuildContentMetadataBase<T> copies
 * them from any resource that exposes that block and reads the type id from T. Each empty class
 * below binds one resource type. Because each is concrete, the registry scan in ContentMetadata
 * picks it up and maps T's type id to that class. Adding a catalog type needs only another such
 * class, provided its resource type meets the constraints.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.FileDb.Models
{
    public abstract class BuyBuildContentMetadata : ContentMetadata
    {
        public uint NameKey { get; set; }
        public uint DescKey { get; set; }
        public uint CatalogFlags { get; set; }
        public int Price { get; set; }
        public long ThumbnailHash { get; set; }
    }

    /// <summary>
    /// Derives from ContentMetadata directly rather than from ContentMetadata&lt;T&gt;, so it
    /// repeats the cast in Initialize and the reflective TypeId itself.
    /// </summary>
    public abstract class BuyBuildContentMetadataBase<T> : BuyBuildContentMetadata where T : IPackedResource, IBuyBuildCatalogResource, ISwatchResource
    {
        public override void Initialize(IPackedResource resource, IResourceProvider resources, params object[] extra)
        {
            // A resource that is not of type T throws InvalidCastException.
            DoInitialize((T)resource, resources, extra);
        }

        /// <summary>
        /// Virtual so a subclass can read more fields. An override that skips this call leaves the
        /// shared columns unset.
        /// </summary>
        protected virtual void DoInitialize(T buy_build, IResourceProvider resources, params object[] extra)
        {
            NameKey = buy_build.Common.NameHash;
            DescKey = buy_build.Common.DescriptionHash;
            Price = buy_build.Common.SimoleonPrice;
            // Written as 16 uppercase hex digits, like the other metadata classes.
            PrototypeId = buy_build.PrototypeId.ToString("X16");
            CatalogFlags = buy_build.Common.DevCategoryFlags;
            PackID = (short)buy_build.Common.PackID;
            ThumbnailHash = (long)buy_build.Common.ThumbnailHash;
        }

        public override int CurrentMetadataVersion() => 4;
        /// <summary>
        /// T needs a public static uint field named Type. It is read by reflection on every call,
        /// including once per class during the registry scan.
        /// </summary>
        public override uint TypeId => (uint)typeof(T).GetField("Type").GetValue(null);
    }

    /// <summary>
    /// Has no members of its own; all behavior comes from the base with T bound to roof patterns,
    /// and the same holds for each class below.
    /// </summary>
    public class RoofPatternContentMetadata : BuyBuildContentMetadataBase<RoofPatternResource>
    {

    }

    public class RoofContentMetadata : BuyBuildContentMetadataBase<RoofResource>
    {

    }

    public class FloorContentMetadata : BuyBuildContentMetadataBase<FloorResource>
    {

    }

    public class TerrainContentMetadata : BuyBuildContentMetadataBase<TerrainPaintResource>
    {

    }

    public class WallContentMetadata : BuyBuildContentMetadataBase<WallResource>
    {

    }

    public class FoundationContentMetadata : BuyBuildContentMetadataBase<FoundationResource>
    {

    }

    public class PlatformContentMetadata : BuyBuildContentMetadataBase<SolneNia.Shared.PlatformResource>
    {

    }

    public class FenceContentMetadata : BuyBuildContentMetadataBase<FenceResource>
    {

    }

    public class StairsContentMetadata : BuyBuildContentMetadataBase<StairsResource>
    {

    }

    public class SpandrelContentMetadata : BuyBuildContentMetadataBase<SpandrelResource>
    {

    }

    public class PoolTrimContentMetadata : BuyBuildContentMetadataBase<PoolTrimResource>
    {

    }

    public class RailingContentMetadata : BuyBuildContentMetadataBase<RailingResource>
    {

    }

    public class FriezeContentMetadata : BuyBuildContentMetadataBase<FriezeResource>
    {

    }

    public class ColumnContentMetadata : BuyBuildContentMetadataBase<ColumnResource>
    {

    }

    public class FountainTrimContentMetadata : BuyBuildContentMetadataBase<FountainTrimResource>
    {

    }

    public class LadderContentMetadata : BuyBuildContentMetadataBase<SolneNia.Shared.LadderResource>
    {

    }

    public class RoofTrimContentMetadata : BuyBuildContentMetadataBase<RoofTrimResource>
    {

    }

    public class DecoTrimContentMetadata : BuyBuildContentMetadataBase<DecoTrimResource>
    {

    }

    public class FloorTrimContentMetadata : BuyBuildContentMetadataBase<FloorTrimResource>
    {

    }

    public class WallTrimContentMetadata : BuyBuildContentMetadataBase<WallTrimResource>
    {

    }

    public class HalfWallTrimContentMetadata : BuyBuildContentMetadataBase<HalfWallTrimResource>
    {

    }
}
