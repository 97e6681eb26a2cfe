/*
 * Fixes tags on upper-body, lower-body and full-body CAS parts. Parts whose instance is in
 * EANudies get the Bathing outfit tag if they lack it. Any other part carrying a banned tag has
 * the banned tags and the Situation outfit tag removed.
 */
namespace SolneNia.UI.Cheats.Batch;

using Data.IO.CAS;
using Data.IO.Package;
using Data.IO.Tags;
using System.Collections.Generic;
using System.Linq;

public class DisallowCCForShowerBatchFix : BatchResourceEditorOld
{
    public override string TitleText => "BatchFix_ShowerNudeCheatCode";

    public override IEnumerable<uint> ResourceTypes => new[] { CASPartResource.Type };

    /// <summary>
    /// Instances handled the opposite way from other parts: they gain the Bathing outfit category
    /// instead of losing it.
    /// </summary>
    private static ulong[] EANudies = { 6540, 6544, 6562, 6574, 22069, 22074, 62394 };

    public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
    {
        BodyType[] allowed_body_types =
        {
            BodyType.UpperBody,
            BodyType.LowerBody,
            BodyType.FullBody
        };

        TagValue[] banned_tags = new TagValue[]
        {
            TagValue.Appropriateness_Bathing,
            TagValue.OutfitCategory_Bathing,
            TagValue.NudePart_Always,
            TagValue.NudePart_MaleWithBreast
        };
        // Union drops duplicates, giving the banned tags plus OutfitCategory_Situation.
        TagValue[] removed_tags = banned_tags.Union(new []
        {
            TagValue.OutfitCategory_Situation,
        }).ToArray();

        // Selects parts of an allowed body type that are either listed instances lacking the
        // Bathing outfit tag, or unlisted instances holding a banned tag. The query is lazy and
        // runs again on each enumeration below.
        var parts = resource_handles
                    .Select(r => new { r, casp = p.FetchResource<CASPartResource>(r) })
                    .Select(a => new
                    {
                        a,
                        a.casp.BodyType,
                    })
                    .Select(a => new
                    {
                        a,
                        ea_nude = EANudies.Contains(a.a.r.Instance)
                    })
                    .Where(a => allowed_body_types.Contains(a.a.BodyType) && (a.ea_nude && !a.a.a.casp.Tags.Any(x => x.TagValue == TagValue.OutfitCategory_Bathing) ||
                                                                              !a.ea_nude && a.a.a.casp.Tags.Any(x => banned_tags.Contains(x.TagValue))))
                    .Select(a => a.a.a.casp);

        // This flag is set before any tag changes, from whether the query matches anything.
        needs_modification = parts.Any();

        foreach (var casp in parts)
        {
            if (EANudies.Contains(casp.Key.Instance))
            {
                if (!casp.Tags.Any(x => x.TagValue == TagValue.OutfitCategory_Bathing))
                {
                    casp.Tags.Add(new Tag(TagCategory.OutfitCategory, TagValue.OutfitCategory_Bathing));
                    // continue skips the removal, so a listed part keeps its other tags.
                    continue;
                }
            }

            // Reached for unlisted parts, which lose every banned tag and the Situation outfit
            // tag.
            casp.Tags.RemoveAll(x => removed_tags.Contains(x.TagValue));
        }
    }
}
