/*
 * Marks single-bed catalog entries as valid monster-under targets. It picks object catalogs that
 * carry the single-bed tag but not the target tag. For each one it looks up the object definition
 * that shares the catalog's instance, and when that definition exists it requires a "bed" segment
 * in its tuning name before adding the target tag. Each tag it adds sets needs_modification.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;

namespace SolneNia.UI.Cheats.Batch
{
    public class AddMonsterUnderSingleBeds : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_AddMonsterUnderSingleBeds";
        public override IEnumerable<uint> ResourceTypes => new[] {ObjectCatalogResource.Type};

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            // Catalogs that already carry the target tag are filtered out here, so running the fix
            // again adds no duplicate tag.
            var to_process = resource_handles.Select(r => new {r, obj = p.FetchResource<ObjectCatalogResource>(r)})
                .Where(a => a.obj.Common.HasTag(TagValue.Func_SingleBed)
                            && !a.obj.Common.HasTag(TagValue.Func_Bed_Valid_MonsterUnder_Target)).Select(a => a.obj);

            needs_modification = false;
            foreach (var obj_catalog in to_process)
            {
                var obj_def = p
                    .FindByTypeAndInstance(ObjectDefinitionResource.Type, obj_catalog.Key.Instance)
                    .Select(x => p.FetchResource<ObjectDefinitionResource>(x)).FirstOrDefault();

                // With no matching definition, the tuning check is skipped entirely and the tag is
                // still added below.
                if (obj_def != null)
                {
                    if (string.IsNullOrEmpty(obj_def.Tuning))
                        continue;
                    // When no colon is found the whole tuning name is split; otherwise the part
                    // after the colon is.
                    var pos = obj_def.Tuning.IndexOf(":", System.StringComparison.OrdinalIgnoreCase);
                    // Example: "object_bedSingle" has no colon, so pos is -1 and Substring(0)
                    // keeps the whole name; splitting "object_bedsingle" gives "object" and
                    // "bedsingle", and "bedsingle" starts with "bed", so the tag is added.
                    var split = obj_def.Tuning.Substring(pos + 1).ToLower().Split('_');
                    if (!split.Any(x => x.StartsWith("bed")))
                        continue;
                }

                obj_catalog.Common.Tags.Add(new TagEntry(TagValue.Func_Bed_Valid_MonsterUnder_Target));
                needs_modification = true;
            }
        }
    }
}
