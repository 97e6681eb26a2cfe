/*
 * For each object catalog resource given, finds the object definition with the same instance in
 * the package and rewrites its tuning name and tuning ID when the name is on one of two lists.
 * Floor-list names become one mirror tuning and wall-list names another. A definition already on
 * the wall tuning only has its ID corrected. needs_modification reports whether any definition was
 * changed.
 */
namespace SolneNia.UI.Cheats.Batch
{
    using SolneNia.Data.IO.Package;
    using SolneNia.Data.IO.BuyBuild;
    using System.Linq;
    using System.Collections.Generic;

    public class FixMirrorTuningBatchFix : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_FixMirrorTuningBatchFix";

        /// <summary>
        /// Matched by exact, case-sensitive comparison through Contains, and only after the floor
        /// list, so a name on both lists is treated as floor.
        /// </summary>
        private string[] DeprecatedWallMirrorTunings = new string[]
        {
            "object_mirrorWallBBY1x1x1_01",
            "object_mirrorWallC1x1x2_02",
            "object_mirrorWallC1x1x3_01",
            "object_mirrorWallFC1x1x3_01",
            "object_mirrorWallFC1x1x3_02",
            "object_mirrorWallGENBath1x1x1_01",
            "object_mirrorWallGENBathFullSize1x1x3_01",
            "object_mirrorWallGFCabinet1x1x1_01",
            "object_mirrorWallGFPanel1x1x2_01",
            "object_mirrorWallGp2Backllit",
            "object_mirrorWallGp2Circlelit",
            "object_mirrorWallGp2LitPanels",
            "object_mirrorWallKID1x1x2_01",
            "object_mirrorWallKIDS1x1x2_01",
            "object_mirrorWallMISWood1x1x3_01",
            "object_mirrorWallQA1x1_01",
            "object_mirrorWallQA1x1x3_01",
            "object_mirrorWallQA1x1x3_02",
            "object_mirrorWallRWEntStar2x1_01",
            "object_mirrorWallSC1x1x1_01",
            "object_mirrorWallSC1x1x2_01",
            "object_mirrorWallTUD1x1x3_01",
            "object_mirrorWallTUD1x1x3_02",
            "object_mirrorWallTUD1x1x3_03"
        };

        private string[] DeprecatedFloorMirrorTunings = new string[]
        {
            "object_mirrorFloorC_01",
            "object_mirrorFloorFC_01",
            "object_mirrorFloorKID_01",
            "object_mirrorFloorKIDS_01",
            "object_mirrorFloorMISWood_01",
            "object_mirrorFloorQA_01",
            "object_mirrorFloorSC_01",
            "object_mirrorFloorTUD_01",
            "object_mirrorWall_SP09Moldingtall4",
            "object_mirrorWall_SP09Moldingtall5"
        };

        /// <summary>
        /// Declares only the object catalog type, so each handle is read as an
        /// ObjectCatalogResource.
        /// </summary>
        public override IEnumerable<uint> ResourceTypes => new uint[]
        {
            ObjectCatalogResource.Type
        };

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            // The anonymous pairing is projected away, leaving just the catalogs; being lazy, each
            // fetch runs as the foreach below reaches it.
            var res_catalog_and_pkg = resource_handles

                .Select((r) => new
                {
                    Pkg = r,
                    Catalog = p.FetchResource<ObjectCatalogResource>(r)

                })

                .Select((a) => a.Catalog);

            // Only ever set to true afterwards, so one change anywhere makes the whole call report
            // a modification.
            needs_modification = false;

            foreach (var catalog in res_catalog_and_pkg)
            {
                // Takes the first definition whose instance equals the catalog key's; when none
                // exists the result is null and the catalog is skipped.
                var object_definition_res = p.FindByTypeAndInstance(ObjectDefinitionResource.Type, catalog.Key.Instance)
                    .Select((x) => p.FetchResource<ObjectDefinitionResource>(x))
                    .FirstOrDefault();

                if (object_definition_res != null && !string.IsNullOrWhiteSpace(object_definition_res.Tuning))
                {
                    // For example, "object_mirrorFloorQA_01" becomes "object_mirror", with its ID
                    // replaced to match.
                    if (DeprecatedFloorMirrorTunings.Contains(object_definition_res.Tuning))
                    {
                        object_definition_res.Tuning = "object_mirror";
                        object_definition_res.TuningId = 0x00003A64;
                        needs_modification = true;
                    }
                    else if (DeprecatedWallMirrorTunings.Contains(object_definition_res.Tuning))
                    {
                        object_definition_res.Tuning = "object_mirror_wall";
                        object_definition_res.TuningId = 0x00008EE8;
                        needs_modification = true;
                    }
                    else if (object_definition_res.Tuning == "object_mirror_wall")
                    {
                        // The flag is set only when the ID actually differs, so a definition
                        // already correct leaves needs_modification unchanged.
                        if (object_definition_res.TuningId != 0x00008EE8)
                        {
                            object_definition_res.TuningId = 0x00008EE8;
                            needs_modification = true;
                        }
                    }
                }
            }
        }
    }
}
