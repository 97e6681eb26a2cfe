/*
 * Batch fix over CAS part resources. For every part where IsEAInstance is false, it sets
 * HideForOccultFlags to 0x3E and removes each Occult-category tag except Occult_Human.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Core;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared;

public class NoCCForOccultsBatchFix : BatchResourceEditor
{
    public override string TitleText => "BatchFix_DisallowCC_Occults";

    public override IEnumerable<uint> ResourceTypes => new uint[] { CASPartResource.Type };

    public override void ProcessResources(BatchFixContext ctx)
    {
        // A part is picked when its flags differ from 0x3E or it has a removable occult tag. A
        // part already at 0x3E whose only occult tag is Occult_Human is skipped.
        var cands = ctx.ResourceHandles
            .Select(r => new {rPtr = r, r = ctx.Package.FetchResource<CASPartResource>(r)})
            .Select(a => new {r = a, a.r.BodyType})
            .Where(a => !a.r.r.IsEAInstance())
            .Where(a => a.r.r.HideForOccultFlags.Value != 0x3E || a.r.r.Tags.Any(x => x.Category == TagCategory.Occult && x.TagValue != TagValue.Occult_Human))
            .Select(a => a.r.r);

        // The query is deferred, so Any runs it once to set Modified, and the loop runs it again.
        ctx.Modified = cands.Any();

        foreach (var cand in cands)
        {
            if (cand.Version < 42)
                cand.Version = 42;
            cand.HideForOccultFlags.Value = 0x3E;
            cand.Tags.RemoveAll(x => x.Category == TagCategory.Occult && x.TagValue != TagValue.Occult_Human);
        }
    }
}
