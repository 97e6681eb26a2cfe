/*
 * Marks custom CAS parts as hidden for spellcasters and removes their witch occult tag.
 * ProcessResources fetches each pointed resource from the package and skips parts for which
 * IsEAInstance is true. It keeps parts not yet hidden for spellcasters or still tagged
 * Occult_Witch, reports through needs_modification whether any matched, and edits each match in
 * place.
 */
using SolneNia.Core;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.UI.Cheats.Batch
{
    public class NoCCForSpellcastersBatchFix: BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_NoCCForSpellcastersBatchFix";

        public override IEnumerable<uint> ResourceTypes => new uint[] { CASPartResource.Type };

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        { 
            var resources = resource_handles.Select(r => new { r = r, res = p.FetchResource<CASPartResource>(r) })
                .Select(a => new { r = a, body_type = a.res.BodyType })
                .Where(a=> !a.r.res.IsEAInstance())
                .Where(a => !a.r.res.HideForOccultFlags.Spellcaster || a.r.res.Tags.Any(x => x.TagValue == TagValue.Occult_Witch))
                .Select(a => a.r.res);
            // The query is deferred, so Any() runs the fetch and filters once and the foreach runs
            // them again.
            needs_modification = resources.Any();
            foreach (var res in resources)
            {
                // A part below version 0x2A, for example 0x25, is raised to 0x2A before the flag
                // is set; newer versions stay as they are.
                if (res.Version < 0x2A)
                {
                    res.Version = 0x2A;
                }

                res.HideForOccultFlags.Spellcaster = true;
                // Only the first Occult_Witch tag is removed; a part tagged twice keeps one.
                var witch = res.Tags.FirstOrDefault(x => x.TagValue == TagValue.Occult_Witch);
                if (witch != null)
                {
                    res.Tags.Remove(witch);
                }
            }
        }
    }
}
