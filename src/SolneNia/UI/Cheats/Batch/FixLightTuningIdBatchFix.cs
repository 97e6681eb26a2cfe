/*
 * Repoints light objects from a fixed set of per-model tuning names to four generic light tunings.
 * Every object catalog in the batch is processed with no prefilter. For each one, the first object
 * definition with the same instance is fetched and its Tuning is checked against four name arrays,
 * in the order ceiling, floor, table, wall. On the first match the tuning name and TuningId are
 * replaced together and needs_modification is set. A definition whose tuning is in none of the
 * arrays, or a catalog with no definition, is left unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;

namespace SolneNia.UI.Cheats.Batch
{
    public class FixLightTuningIdBatchFix : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_FixLightTuningIdBatchFix";

        public override IEnumerable<uint> ResourceTypes => new[] { ObjectCatalogResource.Type };

        /// <summary>
        /// Names listed here become "object_light_ceiling" with TuningId 0x3A57. Contains uses
        /// default string equality, which is ordinal and case-sensitive, so the same name in
        /// different casing does not match.
        /// </summary>
        string[] DeprecatedCeilingLightTunings = new string[] {
            "object_light_area"                         ,
            "object_lightCeilingC_01"                   ,
            "object_lightCeilingC_02"                   ,
            "object_lightCeilingC_03"                   ,
            "object_lightCeilingDGHigh_01"              ,
            "object_lightCeilingFC_01"                  ,
            "object_lightCeilingFC_02"                  ,
            "object_lightCeilingGEN_02"                 ,
            "object_lightCeilingGFRound_01"             ,
            "object_lightCeilingGFRustic_01"            ,
            "object_lightCeilingKID_01"                 ,
            "object_lightCeilingMISLantern2x2_01"       ,
            "object_lightCeilingQA_03"                  ,
            "object_lightCeilingSC_02"                  ,
        };

        /// <summary>
        /// Names listed here become "object_light_floor" with TuningId 0x3A58; the list covers
        /// outdoor floor lights as well as indoor ones.
        /// </summary>
        string[] DeprecatedFloorLightTunings = new string[] {
            "object_lightFloorC_01"                     ,
            "object_lightFloorFC_01"                    ,
            "object_lightFloorFC_02"                    ,
            "object_lightFloorGEN_01"                   ,
            "object_lightFloorGENTeen_01"               ,
            "object_lightFloorGFTripod_01"              ,
            "object_lightFloorKID_01"                   ,
            "object_lightFloorMIS_01"                   ,
            "object_lightFloorMISMod_01"                ,
            "object_lightFloorQA_03"                    ,
            "object_lightFloorSC_01"                    ,
            "object_lightOutdoorFloorDGHigh_01"         ,
            "object_lightOutdoorFloorDGLow_01"          ,
            "object_lightOutdoorFloorMHigh_01"          ,
            "object_lightOutdoorFloorMISHigh_01"        ,
            "object_lightOutdoorFloorMISLow_01"         ,
            "object_lightOutdoorFloorMLow_01"           ,
            "object_lightOutdoorFloorQA_01"             ,
            "object_lightOutdoorFloorSGHigh_01"         ,
        };

        /// <summary>
        /// Names listed here become "object_light_table" with TuningId 0x3A59.
        /// </summary>
        string[] DeprecatedTableLightTunings = new string[] {
            "object_lightTableBBYPanda_01"              ,
            "object_lightTableC_02"                     ,
            "object_lightTableER_02"                    ,
            "object_lightTableER_03"                    ,
            "object_lightTableER_04"                    ,
            "object_lightTableER_05"                    ,
            "object_lightTableER_06"                    ,
            "object_lightTableER_07"                    ,
            "object_lightTableER_08"                    ,
            "object_lightTableER_09"                    ,
            "object_lightTableER_10"                    ,
            "object_lightTableER_11"                    ,
            "object_lightTableERBG_01"                  ,
            "object_lightTableFC_01"                    ,
            "object_lightTableFC_02"                    ,
            "object_lightTableGEN_03"                   ,
            "object_lightTableGFGlass_01"               ,
            "object_lightTableKID_01"                   ,
            "object_lightTableKID_02"                   ,
            "object_lightTableKIDRobot_01"              ,
            "object_lightTableMIS_03"                   ,
            "object_lightTableMISOilLamp_01"            ,
            "object_lightTableMISWood_01"               ,
            "object_lightTableQA_01"                    ,
            "object_lightTableQA_02"                    ,
            "object_lightTableQA_04"                    ,
            "object_lightTableQA_05"                    ,
            "object_lightTableSC_02"                    ,
        };

        /// <summary>
        /// Names listed here become "object_light_wall" with TuningId 0x3A5A; the list covers
        /// outdoor wall lights as well as indoor ones.
        /// </summary>
        string[] DeprecatedWallLightTunings = new string[] {
            "object_lightOutdoorWallDGLow_01"           ,
            "object_lightOutdoorWallDGMed_01"           ,
            "object_lightOutdoorWallGEN_01"             ,
            "object_lightOutdoorWallMISHigh_01"         ,
            "object_lightOutdoorWallMISLow_01"          ,
            "object_lightOutdoorWallMLow_01"            ,
            "object_lightOutdoorWallSGHigh_01"          ,
            "object_lightOutdoorWallSGLow_01"           ,
            "object_lightOutdoorWallSGMed_01"           ,
            "object_lightWallC_01"                      ,
            "object_lightWallC_02"                      ,
            "object_lightWallC_03"                      ,
            "object_lightWallC_04"                      ,
            "object_lightWallFC_01"                     ,
            "object_lightWallGEN_02"                    ,
            "object_lightWallGEN_03"                    ,
            "object_lightWallGEN_04"                    ,
            "object_lightWallGENBath_01"                ,
            "object_lightWallGFBunker_01"               ,
            "object_lightWallGFGlassCone_01"            ,
            "object_lightWallGFRustic_01"               ,
            "object_lightWallGFTube_01"                 ,
            "object_lightWallGFVerticalBars_01"         ,
            "object_lightWallKID_01"                    ,
            "object_lightWallM_01"                      ,
            "object_lightWallMISCandle_01"              ,
            "object_lightWallMISEnclosed_01"            ,
            "object_lightWallQA_01"                     ,
            "object_lightWallQA_06"                     ,
            "object_lightWallQA_07"                     ,
            "object_lightWallQA_09"                     ,
            "object_lightWallQA_10"                     ,
            "object_lightWallQA_11"                     ,
            "object_lightWallSC_01"                     ,
            "object_lightWallSC_02"                     ,
            "object_lightWallSC_03"                     ,
        };

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            // The anonymous pair is projected straight back to the catalog, so only the fetched
            // catalog is used from here on.
            var to_process = resource_handles.Select(r => new { r, obj = p.FetchResource<ObjectCatalogResource>(r) }).Select(a => a.obj);

            needs_modification = false;
            foreach (var obj_catalog in to_process)
            {
                // Only the first definition found for the instance is checked; any others that
                // share the instance are not changed.
                var obj_def = p
                    .FindByTypeAndInstance(ObjectDefinitionResource.Type, obj_catalog.Key.Instance)
                    .Select(x => p.FetchResource<ObjectDefinitionResource>(x)).FirstOrDefault();

                if (obj_def != null)
                {
                    // A null Tuning matches none of the arrays, since none of them holds null, so
                    // such definitions fall through without change.
                    if (DeprecatedCeilingLightTunings.Contains(obj_def.Tuning))
                    {
                        // The generic name written here is in none of the arrays, so a second run
                        // leaves an already rewritten definition alone.
                        obj_def.Tuning = "object_light_ceiling";
                        obj_def.TuningId = 0x3A57;
                        needs_modification = true;
                    }
                    else if (DeprecatedFloorLightTunings.Contains(obj_def.Tuning))
                    {
                        obj_def.Tuning = "object_light_floor";
                        obj_def.TuningId = 0x3A58;
                        needs_modification = true;
                    }
                    else if (DeprecatedTableLightTunings.Contains(obj_def.Tuning))
                    {
                        obj_def.Tuning = "object_light_table";
                        obj_def.TuningId = 0x3A59;
                        needs_modification = true;
                    }
                    else if (DeprecatedWallLightTunings.Contains(obj_def.Tuning))
                    {
                        obj_def.Tuning = "object_light_wall";
                        obj_def.TuningId = 0x3A5A;
                        needs_modification = true;
                    }
                }
            }
        }
    }
}
