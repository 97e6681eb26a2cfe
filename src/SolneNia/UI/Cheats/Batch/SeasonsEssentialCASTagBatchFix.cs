/*
 * Adds hot- and cold-weather outfit category tags to Create-a-Sim parts, based on the season type
 * TagUtility computes for each part. Every handle is fetched and checked; a part is left untouched
 * if it already carries a weather tag or its type is None. When tags are added to a part, a
 * description goes to ApplyFix and needs_modification becomes true, so it stays false when nothing
 * changed.
 */
using System.Linq;
using System.Collections.Generic;

using SolneNia.Data.IO.Tags;

namespace SolneNia.UI.Cheats.Batch
{
    public class SeasonsEssentialCASTagBatchFix : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_SeasonsEssentialCASTagBatchFix";

        public override IEnumerable<uint> ResourceTypes => new[] { Data.IO.CAS.CASPartResource.Type };

        /// <summary>
        /// The constructor creates a default utility, and this setter can replace it; it must be
        /// non-null when ProcessResources runs, since every part is passed to it.
        /// </summary>
        public SeasonsCASTagUtility TagUtility { get; set; }

        public SeasonsEssentialCASTagBatchFix()
        {
            TagUtility = new SeasonsCASTagUtility();
        }

        public override void ProcessResources(Data.IO.Package.IDBPFResourcePointer[] resource_handles, Data.IO.Package.IDBPFPackage p, out bool needs_modification)
        {
            // No filter is applied here; the pointer in the anonymous pair is dropped and only the
            // fetched resource is used.
            var resources = resource_handles.Select(r => new { ptr = r, res = p.FetchResource<Data.IO.CAS.CASPartResource>(r) }).Select(a => a.res);
            needs_modification = false;

            foreach (var r in resources)
            {
                CASSeasonType type = TagUtility.DetermineSeasonType(r);

                // Skip over any clothing that already has season tags, or has no season type
                if (!r.HasTag(TagValue.OutfitCategory_HotWeather, TagValue.OutfitCategory_ColdWeather) &&
                     type != CASSeasonType.None)
                {
                    // Both adds two tags, cold then hot, while Hot and Cold each add one. Any
                    // other type value passes the outer check but matches no branch, so nothing is
                    // added and needs_modification is unchanged.
                    if (type == CASSeasonType.Both)
                    {
                        r.Tags.Add(new SolneNia.Data.IO.Tags.Tag()
                        {
                            Category = SolneNia.Data.IO.Tags.TagCategory.OutfitCategory,
                            TagValue = SolneNia.Data.IO.Tags.TagValue.OutfitCategory_ColdWeather
                        });

                        r.Tags.Add(new SolneNia.Data.IO.Tags.Tag()
                        {
                            Category = SolneNia.Data.IO.Tags.TagCategory.OutfitCategory,
                            TagValue = SolneNia.Data.IO.Tags.TagValue.OutfitCategory_HotWeather
                        });

                        // ApplyFix gets one message per changed part, not one per tag.
                        ApplyFix("Added Hot & Cold Weather Tags");
                        needs_modification = true;
                    }
                    else if (type == CASSeasonType.Hot)
                    {
                        r.Tags.Add(new SolneNia.Data.IO.Tags.Tag()
                        {
                            Category = SolneNia.Data.IO.Tags.TagCategory.OutfitCategory,
                            TagValue = SolneNia.Data.IO.Tags.TagValue.OutfitCategory_HotWeather
                        });

                        ApplyFix("Added Hot Weather Tag");
                        needs_modification = true;
                    }
                    else if (type == CASSeasonType.Cold)
                    {
                        r.Tags.Add(new SolneNia.Data.IO.Tags.Tag()
                        {
                            Category = SolneNia.Data.IO.Tags.TagCategory.OutfitCategory,
                            TagValue = SolneNia.Data.IO.Tags.TagValue.OutfitCategory_ColdWeather
                        });

                        ApplyFix("Added Cold Weather Tag");
                        needs_modification = true;
                    }
                }
            }
        }
    }
}
