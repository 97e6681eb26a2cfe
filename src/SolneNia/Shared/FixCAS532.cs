/*
 * Removes every tag in the Fashion category from each CAS part the batch supplies, and marks the
 * package modified only when at least one part actually carried such a tag.
 */
using System.Collections.Generic;
using SolneNia.UI.Cheats.Batch;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;
using System.Linq;

namespace SolneNia.Shared
{
    public class FixCAS532 : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_FixFashionTagsHighSchoolYears";

        public override IEnumerable<uint> ResourceTypes => new[] { CASPartResource.Type };

        public override void ProcessResources(BatchFixContext ctx)
        {
            foreach (IDBPFResourcePointer handle in ctx.ResourceHandles)
            {
                var cas = ctx.Package.FetchResource<CASPartResource>(handle);

                // The matching tags are copied into an array first, because removing them from
                // cas.Tags while the Where query is still enumerating it would change the
                // collection under the query.
                Tag[] tags = cas.Tags.Where(x => x.Category == TagCategory.Fashion).ToArray();

                if (tags.Length > 0)
                {
                    ctx.Modified = true;

                    foreach (Tag tag in tags)
                        cas.Tags.Remove(tag);
                }
            }
        }
    }
}
