/*
 * Swaps the swimshort and swimwear bottom tags on CAS parts by age: adult parts lose
 * Bottom_Swimshort and gain Bottom_Swimwear, and non-adult parts lose Bottom_Swimwear and gain
 * Bottom_Swimshort. The query picks out only the parts that need a swap, and the loop then
 * rewrites their tags, branching again on the same adult flag.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.UI.Cheats.Batch
{
    /// <summary>
    /// Turns swimshort bottoms of adult parts into swimwear bottoms, and swimwear bottoms of all other ages into swimshort bottoms
    /// </summary>
    public class FixSwimwearBottomsTagBatchFix : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_FixSwimwearBottomsTagBatchFix";

        public override IEnumerable<uint> ResourceTypes => new uint[] { CASPartResource.Type };

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            // Because && binds tighter than ||, the filter reads (has Bottom_Swimshort and is
            // adult) or (has Bottom_Swimwear and is not adult); for example, a non-adult part
            // tagged Bottom_Swimwear matches, but an adult part with the same tag does not.
            IEnumerable<CASPartResource> caspart_res = from r in resource_handles
                                                       select new { R = r, C = p.FetchResource<CASPartResource>(r) } into a
                                                       select new { R = a, BodyType = a.C.BodyType } into a
                                                       where a.R.C.Tags.Any((Tag x) => x.TagValue == TagValue.Bottom_Swimshort) && a.R.C.AgeGender.Adult || a.R.C.Tags.Any((Tag x) => x.TagValue == TagValue.Bottom_Swimwear) && !a.R.C.AgeGender.Adult
                                                       select a.R.C;
            needs_modification = caspart_res.Any();
            foreach (CASPartResource res in caspart_res)
            {
                // This branch uses the same adult flag as the filter, so each selected part is
                // handled by the side of the condition that selected it.
                if (res.AgeGender.Adult)
                {
                    res.Tags.RemoveAll((Tag x) => x.TagValue == TagValue.Bottom_Swimshort);
                    res.Tags.Add(new Tag
                    {
                        TagValue = TagValue.Bottom_Swimwear,
                        Category = TagCategory.Bottom
                    });
                }
                else
                {
                    res.Tags.RemoveAll((Tag x) => x.TagValue == TagValue.Bottom_Swimwear);
                    res.Tags.Add(new Tag
                    {
                        TagValue = TagValue.Bottom_Swimshort,
                        Category = TagCategory.Bottom
                    });
                }
            }
        }
    }
}
