/*
 * A batch fix that replaces tag value 12319 with the Occult category's Occult_Alien tag in every
 * CAS tag list resource of the package. The resource types it covers are gathered by reflection
 * from the tag-list classes. The context is flagged as modified only when a tag was actually
 * removed.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels.Warehouse;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared
{
    public class FixAlienTagSeptember2023PatchBatchFix : BatchResourceEditor
    {
        public override string TitleText => Strings.BatchFix_FixAlienTagSeptember2023;

        private readonly uint[] types;

        public override IEnumerable<uint> ResourceTypes => types;

        public FixAlienTagSeptember2023PatchBatchFix()
        {
            // Takes every class that is both an ICASTagList and a PackedResource and reads its
            // public static Type field, which must hold a uint.
            types = typeof(ICASTagList).Assembly.GetTypes().Where(t => typeof(ICASTagList).IsAssignableFrom(t) && typeof(PackedResource).IsAssignableFrom(t))
                .Select(t => new { t, tid = t.GetField("Type", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public) })
                .Select(a => (uint)a.tid.GetValue(null)).ToArray();
        }

        public override void ProcessResources(BatchFixContext ctx)
        {
            // Fetches each handle's resource through the class map entry for its type; ToArray
            // loads them all before any tag is changed.
            foreach (var r in ctx.ResourceHandles.Select(h => new { h, rcm = WarehouseResourceClassMap.Instance.GetResourceType(h.Type)}).Select(t => ctx.Package.FetchResource(t.rcm, t.h, false)).ToArray())
            {
                if (r is ICASTagList tags)
                {
                    // using tag 12319 because it requires no parsing
                    if (tags.RemoveTags((TagValue)12319))
                    {
                        tags.AddTag(TagCategory.Occult, TagValue.Occult_Alien);
                        ctx.Modified = true;
                    }
                }
            }
        }
    }
}
