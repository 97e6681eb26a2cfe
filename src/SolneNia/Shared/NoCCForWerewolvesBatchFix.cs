/*
 * Hides non-EA CAS parts from werewolves. It sets the werewolf occult hide flag, raises the part
 * version to at least 42, and removes an Occult_Werewolf tag if one is present.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.UI.Cheats.Batch;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;

namespace SolneNia.Shared
{
    public class NoCCForWerewolvesBatchFix : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_NoCCForWerewolvesBatchFix";
        public override IEnumerable<uint> ResourceTypes => new[] { CASPartResource.Type };

        public override void ProcessResources(BatchFixContext ctx)
        {
            // Selects the parts that still need work: each must not be an EA instance, and must
            // either not yet be hidden for werewolves or still carry an Occult_Werewolf tag.
            var resources = ctx.ResourceHandles.Select(r => new { pointer = r, resource = ctx.Package.FetchResource<CASPartResource>(r) })
                                               .Select(a => new { pointerResource = a, BodyType = a.resource.BodyType })
                                               .Where(a => !a.pointerResource.resource.IsEAInstance())
                                               .Where(a => !a.pointerResource.resource.HideForOccultFlags.Werewolf || a.pointerResource.resource.Tags.Any(x => x.TagValue == TagValue.Occult_Werewolf))
                                               .Select(a => a.pointerResource.resource);

            // The query is lazy, so Any evaluates it only up to its first match, and the foreach
            // below evaluates it again from the start.
            ctx.Modified = resources.Any();

            foreach (var res in resources)
            {
                // A part older than version 42 is raised to 42; a newer version is kept.
                if (res.Version < 42) res.Version = 42;
                res.HideForOccultFlags.Werewolf = true;

                Tag tagOccultWerewolf = res.Tags.FirstOrDefault(x => x.TagValue == TagValue.Occult_Werewolf);
                if (tagOccultWerewolf != null)
                    res.Tags.Remove(tagOccultWerewolf);
            }
        }
    }
}
