/*
 * Removes thumbnail resources from a package when no wall, terrain paint, floor or roof pattern
 * resource in that package shares their instance. ResourceTypes uses reflection to collect the
 * thumbnail types, and ProcessResources then checks each handle against the package.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;

namespace SolneNia.UI.Cheats.Batch
{
    public class DeleteCCThumbs : BatchResourceEditorOld
    {
        /// <summary>
        /// Reads the static "Type" field of each non-abstract type in CatalogThumbnail's assembly
        /// that is assignable to CatalogThumbnail; types without that field are skipped.
        /// </summary>
        public override IEnumerable<uint> ResourceTypes =>
            (from x in typeof(CatalogThumbnail).Assembly.GetTypes()
             where typeof(CatalogThumbnail).IsAssignableFrom(x) && !x.IsAbstract
             select x.GetField("Type") into x
             where x != null
             select (uint)x.GetValue(null)).ToArray();

        public override string TitleText => "BatchFix_DeleteCCThumbs";
        private static uint[] BuildCatalogInstances = new uint[] { WallResource.Type, TerrainPaintResource.Type, FloorResource.Type, RoofPatternResource.Type };

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            needs_modification = false;

            foreach (var resource_handle in resource_handles)
            {
                // Matching is by instance alone, so a thumbnail is kept when any resource with the
                // same instance has one of the four build types, whatever its group.
                bool has_build_resource = p.FindAllByInstance(resource_handle.Instance).Any(x => BuildCatalogInstances.Contains(x.Type));

                if (!has_build_resource)
                {
                    p.Remove(resource_handle);
                    needs_modification = true;
                }
            }
        }
    }
}
