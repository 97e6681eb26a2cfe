/*
 * Replaces gendered underwear bottom tags on CAS parts with the universal Bottom_Underwear tag.
 * Only parts carrying the male or female variant are selected, and their tag lists are then
 * rewritten.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.UI.Cheats.Batch
{
    /// <summary>
    /// Convert underwear tags (male or female) into the universal underwear tag
    /// </summary>
    public class FixUnderwearTagBatchFix : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_FixUnderwearTagBatchFix";

        public override IEnumerable<uint> ResourceTypes => new uint[] { CASPartResource.Type };

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            IEnumerable<CASPartResource> caspart_res = from r in resource_handles
                                                       select new { R = r, C = p.FetchResource<CASPartResource>(r) } into a
                                                       select new { R = a, BodyType = a.C.BodyType } into a
                                                       where a.R.C.Tags.Any((Tag x) => x.TagValue == TagValue.Bottom_Underwear_Female) || a.R.C.Tags.Any((Tag x) => x.TagValue == TagValue.Bottom_Underwear_Male)
                                                       select a.R.C;
            // Reports a change as soon as any part in the package carries either gendered
            // underwear tag.
            needs_modification = caspart_res.Any();
            foreach (CASPartResource res in caspart_res)
            {
                // Both gendered tags are removed before one universal tag is added, so a part
                // tagged both male and female ends with a single Bottom_Underwear in their place.
                res.Tags.RemoveAll((Tag x) => x.TagValue == TagValue.Bottom_Underwear_Male);
                res.Tags.RemoveAll((Tag x) => x.TagValue == TagValue.Bottom_Underwear_Female);
                res.Tags.Add(new Tag
                {
                    TagValue = TagValue.Bottom_Underwear,
                    Category = TagCategory.Bottom
                });
            }
        }
    }
}
