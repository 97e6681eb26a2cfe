/*
 * View model for a terrain paint item with no swatch editing: SupportsSwatching is false, and both
 * adding and removing swatch data throw NotSupportedException. Any swatch it does wrap becomes a
 * TerrainSwatchContent. Thumbnails are grouped by size using a fixed map of four entries, and the
 * tag manager gets only the terrain paint tags.
 */
using System;
using System.Collections.Generic;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.BuildBuy.Tags;
using SolneNia.ViewModels.Generic;
using SolneNia.Core;
using SolneNia.Shared;

namespace SolneNia.ViewModels.BuildBuy
{
    public class TerrainPaintStandalone : BuyBuildSims4CustomContent<TerrainPaintResource>
    {
        public TerrainPaintStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(window, remoteSource, localPackage, prototype_id)
        {
        }

        public override bool SupportsSwatching => false;

        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource) =>
            new TerrainSwatchContent(RemoteSource, LocalPackage, this, resource);
        

        public override ThumbnailGroupStrategy ThumbnailGroupStrategy => ThumbnailGroupStrategy.Size;

        /// <summary>
        /// A new dictionary is built on each read, so a caller that changes the returned map does
        /// not affect later reads.
        /// </summary>
        public override IDictionary<uint, int> ThumbnailSizes => new Dictionary<uint, int>()
        {
            {0, 32},
            {1, 64},
            {2, 256},
            {3, 512},
        };

        protected override void RemoveSwatchData()
        {
            throw new NotSupportedException();
        }

        protected override ISwatchResource CreateSwatchData()
        {
            throw new NotSupportedException();
        }

        protected override void InitTagManager(BuyBuildTagsManager tag_manager)
        {
            // The base InitTagManager is not called here, so terrain paints get only these tags.
            tag_manager.AddTerrainPaints();
        }
    }
}
