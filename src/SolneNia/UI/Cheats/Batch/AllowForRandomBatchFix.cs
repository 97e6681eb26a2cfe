/*
 * Marks Create-a-Sim part resources as usable for random selection. For human parts with no occult
 * tag, it also turns the part's hide-for-occult flags into occult tags. ProcessResources fetches
 * each handle through the package and keeps only the parts that need a change. It reports through
 * needs_modification whether any exist, then edits each kept part in place.
 */
using System.Linq;
using System.Collections.Generic;

using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;

namespace SolneNia.UI.Cheats.Batch
{
    public class AllowForRandomBatchFix : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_AllowForRandomCheatCode";

        public override IEnumerable<uint> ResourceTypes => new[] { CASPartResource.Type };

        public override void ProcessResources(Data.IO.Package.IDBPFResourcePointer[] resource_handles, Data.IO.Package.IDBPFPackage p, out bool needs_modification)
        {
            // A part is kept when AllowForRandom is off, or when it is human and has no
            // Occult-category tag; && binds tighter than ||, so a non-human part is kept only for
            // the flag. The query is deferred, so Any and the foreach each enumerate it again.
            var resources = resource_handles.Select(r => new { ptr = r, res = p.FetchResource<Data.IO.CAS.CASPartResource>(r) })
                .Where(a => !a.res.PartFlags.AllowForRandom || !a.res.Tags.Any(x => x.Category == TagCategory.Occult) && a.res.Species == Species.Human)
                .Select(a => a.res);

            needs_modification = resources.Any();

            foreach (var r in resources)
            {
                r.PartFlags.AllowForRandom = true;

                if (r.Species == Species.Human)
                {
                    // Human only supports these occults:
                    // Human, Vampire, Witch
                    // Therefore, we need to convert the HideForOccult flags to occult tags
                    if (!r.Tags.Any(x => x.Category == TagCategory.Occult))
                    {
                        // Each occult the part is not hidden for becomes a tag: a human part with
                        // only HideForOccultFlags.Vampire set gains Occult_Human and Occult_Witch,
                        // but no vampire tag.
                        if (!r.HideForOccultFlags.Human && !r.HasTag(TagValue.Occult_Human))
                        {
                            r.Tags.Add(new Data.IO.Tags.Tag() { Category = TagCategory.Occult, TagValue = TagValue.Occult_Human });
                        }
                        if (!r.HideForOccultFlags.Vampire && !r.HasTag(TagValue.Occult_Vampire))
                        {
                            r.Tags.Add(new Data.IO.Tags.Tag() { Category = TagCategory.Occult, TagValue = TagValue.Occult_Vampire });
                        }
                        if (!r.HideForOccultFlags.Spellcaster && !r.HasTag(TagValue.Occult_Witch))
                        {
                            r.Tags.Add(new Data.IO.Tags.Tag() { Category = TagCategory.Occult, TagValue = TagValue.Occult_Witch });
                        }
                    }
                }
            }
        }
    }
}
