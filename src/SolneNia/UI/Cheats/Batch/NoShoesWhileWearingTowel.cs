/*
 * Strips towel and uniform tags from custom shoe CAS parts. ProcessResources selects parts whose
 * body type is Shoes, whose instance is not in EATowels, and that carry at least one banned tag.
 * It then removes every banned tag from those parts. needs_modification reports whether any part
 * matched.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Tags;

namespace SolneNia.UI.Cheats.Batch
{
    public class NoShoesWhileWearingTowel : BatchResourceEditorOld
    {
        /// <summary>
        /// Instance ids that the query below never selects.
        /// </summary>
        private static ulong[] EATowels = new ulong[] { 0x0000198F, 0x000019A3, 0x000169CA };

        public override string TitleText => "BatchFix_ShoesBarefoot";

        public override IEnumerable<uint> ResourceTypes => new uint[] { CASPartResource.Type };

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            // Only parts with this body type are considered; all other CAS parts pass through
            // unchanged.
            BodyType[] allowed_body_types = {
                BodyType.Shoes
            };

            TagValue[] banned_tags = {
                TagValue.Uniform_Hermit,
                TagValue.Uniform_MassageTowel,
                TagValue.Uniform_Towel,
                TagValue.Uniform_EP01_Alien,
                TagValue.Uniform_ShoesOffIndoors
            };

            // The query is lazy, so both Any() and the foreach re-run it and fetch each resource
            // again.
            IEnumerable<CASPartResource> has_wrong_tags = from res in (from r in resource_handles
                                                                       select new { r, c = p.FetchResource<CASPartResource>(r) })
                                                          let body_type = res.c.BodyType
                                                          let ea_towel = EATowels.Contains(res.r.Instance)
                                                          where allowed_body_types.Contains(body_type)
                                                            && !ea_towel
                                                            && res.c.Tags.Any(x => banned_tags.Contains(x.TagValue))
                                                          select res.c;

            // True when at least one non-excluded shoe part carries a banned tag.
            needs_modification = has_wrong_tags.Any();

            foreach (var res in has_wrong_tags)
            {
                if (EATowels.Contains(res.Key.Instance))
                {
                    if (!res.Tags.Any(x => x.TagValue == TagValue.OutfitCategory_Bathing))
                    {
                        res.Tags.Add(new Tag(TagCategory.OutfitCategory, TagValue.OutfitCategory_Bathing));
                        continue;
                    }
                }

                // Only the banned tags are removed. For example, a shoe part tagged Uniform_Towel
                // and OutfitCategory_Bathing keeps only the OutfitCategory_Bathing tag.
                res.Tags.RemoveAll(x => banned_tags.Contains(x.TagValue));
            }
        }
    }
}
