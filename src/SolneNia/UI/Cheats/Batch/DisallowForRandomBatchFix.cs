/*
 * Removes random-selection eligibility from Create-a-Sim parts for which IsEAInstance returns
 * false. It clears the AllowForRandom flag and strips occult, uniform, style and situation tags,
 * and needs_modification is true when at least one part matches.
 */
using System.Linq;
using System.Collections.Generic;

using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;

namespace SolneNia.UI.Cheats.Batch
{
    public class DisallowForRandomBatchFix : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_DisallowForRandomCheatCode";

        public override IEnumerable<uint> ResourceTypes => new[] { CASPartResource.Type };

        public override void ProcessResources(Data.IO.Package.IDBPFResourcePointer[] resource_handles, Data.IO.Package.IDBPFPackage p, out bool needs_modification)
        {
            var resources = resource_handles.Select(r => new { ptr = r, res = p.FetchResource<Data.IO.CAS.CASPartResource>(r) })
                .Where(a => !a.res.IsEAInstance())
                .Where(a => a.res.PartFlags.AllowForRandom 
                || a.res.Tags.Any(x => x.Category == TagCategory.Uniform)
                || a.res.Tags.Any(x => x.Category == TagCategory.Style)
                || a.res.Tags.Any(x => x.Category == TagCategory.Occult)
                || a.res.Tags.Any(x => x.TagValue.ToString().ToLower().Contains("situation")))
                .Select(a => a.res);

            needs_modification = resources.Any();

            foreach (var r in resources)
            {
                r.PartFlags.AllowForRandom = false;

                // RemoveAll deletes every matching tag, duplicates included, so each category is
                // gone afterwards.
                r.Tags.RemoveAll(x => x.Category == TagCategory.Occult);
                r.Tags.RemoveAll(x => x.Category == TagCategory.Uniform);
                r.Tags.RemoveAll(x => x.Category == TagCategory.Style);
                r.Tags.RemoveAll(x => x.TagValue.ToString().ToLower().Contains("situation"));
            }
        }
    }
}
