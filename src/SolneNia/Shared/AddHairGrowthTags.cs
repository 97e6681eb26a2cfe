/*
 * Walks each resource handle in the batch context, loads it as a CAS part and, only for
 * facial-hair parts, infers missing growth-type and growth-level tags from the descriptive tags
 * the part already carries. Growth types are inferred only when none of four growth-type tags is
 * present, and a growth level only when no hair growth-level tag is present. The context is marked
 * modified when a part's tag count grew.
 */
using SolneNia.UI.Cheats.Batch;
using SolneNia.Data.IO.CAS;
using System.Collections.Generic;
using SolneNia.Data.IO.Tags;

namespace SolneNia.Shared
{
    public class AddHairGrowthTags : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_AddHairGrowthTags";

        /// <summary>
        /// The batch declares only the CAS part resource type.
        /// </summary>
        public override IEnumerable<uint> ResourceTypes => new uint[] { CASPartResource.Type };

        public override void ProcessResources(BatchFixContext ctx)
        {
            foreach (var i in ctx.ResourceHandles)
            {
                CASPartResource r = ctx.Package.FetchResource<CASPartResource>(i);

                if (r.BodyType == BodyType.FacialHair)
                {
                    // Snapshot of the tag count before any additions; it is compared at the end to
                    // tell whether this part was changed.
                    var len = r.Tags.Count;

                    // Inference is skipped when any one of these four growth-type tags already
                    // exists on the part.
                    if (!r.HasTag(TagValue.GrowthType_FacialHair_Beard,
                                  TagValue.GrowthType_FacialHair_ChinStrap,
                                  TagValue.GrowthType_FacialHair_Mustache,
                                  TagValue.GrowthType_FacialHair_SoulPatch))
                    {
                        // These three checks are independent, so a part tagged both goatee and
                        // beard receives both growth-type tags.
                        if (r.HasTag(TagValue.FacialHair_Goatee))
                        {
                            r.Tags.Add(new Tag()
                            {
                                Category = TagCategory.GrowthType,
                                TagValue = TagValue.GrowthType_FacialHair_Goatee
                            });
                        }

                        if (r.HasTag(TagValue.FacialHair_Beard))
                        {
                            r.Tags.Add(new Tag()
                            {
                                Category = TagCategory.GrowthType,
                                TagValue = TagValue.GrowthType_FacialHair_Beard
                            });
                        }

                        if (r.HasTag(TagValue.FacialHair_Mustache))
                        {
                            r.Tags.Add(new Tag()
                            {
                                Category = TagCategory.GrowthType,
                                TagValue = TagValue.GrowthType_FacialHair_Mustache
                            });
                        }
                    }

                    // The level comes from the first matching length in the order short, medium,
                    // long; a part tagged Short and Long gets only level 0, and a part with no
                    // length tag gets no level.
                    if (!r.HasTag(TagValue.GrowthLevel_Hair_0, TagValue.GrowthLevel_Hair_1, TagValue.GrowthLevel_Hair_2, TagValue.GrowthLevel_Hair_3))
                    {
                        if (r.HasTag(TagValue.HairLength_Short))
                        {
                            r.Tags.Add(new Tag()
                            {
                                Category = TagCategory.GrowthLevel,
                                TagValue = TagValue.GrowthLevel_Hair_0
                            });
                        }
                        else if (r.HasTag(TagValue.HairLength_Medium))
                        {
                            r.Tags.Add(new Tag()
                            {
                                Category = TagCategory.GrowthLevel,
                                TagValue = TagValue.GrowthLevel_Hair_1
                            });
                        }
                        else if (r.HasTag(TagValue.HairLength_Long))
                        {
                            r.Tags.Add(new Tag()
                            {
                                Category = TagCategory.GrowthLevel,
                                TagValue = TagValue.GrowthLevel_Hair_2
                            });
                        }
                    }

                    // Modified is only ever set here, never cleared, so one changed part marks the
                    // whole batch as modified.
                    if (len != r.Tags.Count)
                    {
                        ctx.Modified = true;
                    }
                }
            }
        }
    }
}
