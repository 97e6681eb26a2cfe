/*
 * Gives object catalog entries tagged as counters the Func_Counter tag when they lack it, going
 * through the entries grouped by PrototypeId. needs_modification reports whether any tag was
 * added.
 */
using System.Linq;
using System.Collections.Generic;

using SolneNia.Data.IO.Tags;

namespace SolneNia.UI.Cheats.Batch
{
    public class UpdateCountersForToddlers : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_UpdateCountersForToddlers";

        public override IEnumerable<uint> ResourceTypes => new[] { Data.IO.BuyBuild.ObjectCatalogResource.Type };

        public override void ProcessResources(Data.IO.Package.IDBPFResourcePointer[] resource_handles, Data.IO.Package.IDBPFPackage p, out bool needs_modification)
        {
            var resources = resource_handles.Select(r => new { ptr = r, res = p.FetchResource<Data.IO.BuyBuild.ObjectCatalogResource>(r) })
                .Where(a => a.res.Common.HasTag(TagValue.BuyCatSS_Counter))
                .Select(a => a.res);

            needs_modification = false;

            // The filter already requires BuyCatSS_Counter, so every group passes the first-item
            // check. The per-entry test then only skips entries that already hold Func_Counter,
            // which avoids adding a duplicate tag.
            foreach (var proto in resources.GroupBy(x => x.PrototypeId))
            {
                if (proto.First().Common.HasTag(TagValue.BuyCatSS_Counter))
                {
                    foreach (var r in proto)
                    {
                        if (r.Common.HasTag(TagValue.BuyCatSS_Counter) && !r.Common.HasTag(TagValue.Func_Counter))
                        {
                            r.Common.AddTag(TagValue.Func_Counter);
                            needs_modification = true;
                        }
                    }
                }
            }
        }
    }
}
