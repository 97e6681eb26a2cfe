/*
 * Adds the Occult_Human tag to every CAS part that has no tag in the Occult category.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.UI.Cheats.Batch
{
    /// <summary>
    /// Parts that already have any Occult tag, human or otherwise, are left as they are.
    /// </summary>
    public class RestoreHumanityBatchFix : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_RestoreHumanityCheatCode";

        public override IEnumerable<uint> ResourceTypes => new uint[] { CASPartResource.Type };

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            // All() is true for an empty tag list, so a part with no tags at all is selected and
            // receives Occult_Human.
            IEnumerable<CASPartResource> caspart_res = from r in resource_handles
                                                       select new { R = r, C = p.FetchResource<CASPartResource>(r) } into a
                                                       select new { R = a, BodyType = a.C.BodyType } into a
                                                       where a.R.C.Tags.All((Tag x) => x.Category != TagCategory.Occult)
                                                       select a.R.C;
            // True when at least one part lacks every Occult tag.
            needs_modification = caspart_res.Any();
            foreach (CASPartResource res in caspart_res)
            {
                res.Tags.Add(new Tag(TagCategory.Occult, TagValue.Occult_Human));
            }
        }
    }
}
