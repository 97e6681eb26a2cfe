/*
 * Makes CAS parts usable in mermaid form by bringing their mermaid tag and hide flag into line
 * with the part's species and body type. Each CAS part resource is found by querying the package
 * for the CAS part type. Non-human parts, and human parts whose body type is in ExcludeMermaid,
 * only lose the Occult_Mermaid tag if they have it. Every other human part has its Mermaid hide
 * flag cleared and gains the mermaid tag, plus the swimwear outfit tag if its body type is in
 * MermaidSwimwear. Any change sets needs_modification, which the base adapter copies into the
 * context so the runner backs up and saves the package.
 */
using System.Collections.Generic;
using System.Linq;

using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using static SolneNia.Data.IO.Tags.TagExtensions;

namespace SolneNia.UI.Cheats.Batch
{
    public class AllowForMermaids : BatchResourceEditorOld
    {
        public override string TitleText { get { return "BatchFix_AllowCCForMermaidsBatchFix"; } }

        /// <summary>
        /// The runner skips any package that has no resource of this type before ProcessResources
        /// is called, so only packages with at least one CAS part reach this editor.
        /// </summary>
        public override IEnumerable<uint> ResourceTypes
        {
            get { return new[] { CASPartResource.Type }; }
        }

        /// <summary>
        /// Human parts with these body types gain the swimwear outfit-category tag, on top of the
        /// mermaid tag, when they lack it; other allowed body types only get the mermaid tag.
        /// </summary>
        public static BodyType[] MermaidSwimwear = new[] {
                BodyType.Hair,
                BodyType.FacialHair,
                BodyType.Eyecolor,
                BodyType.Eyebrows,
                BodyType.Eyeliner,
                BodyType.Eyeshadow,
                BodyType.Blush,
                BodyType.Lipstick,
                BodyType.SkinDetailMoleLipLeft,
                BodyType.SkinDetailMoleCheekRight,
                BodyType.SkinDetailFreckles,
                BodyType.SkinDetailCreaseForehead,
                BodyType.SkinDetailCreaseMouth,
                BodyType.SkinDetailMoleCheekLeft,
                BodyType.SkinDetailDimpleLeft,
                BodyType.SkinDetailDimpleRight,
                BodyType.SkinDetailMoleLipRight,
                BodyType.TattooArmLowerLeft,
                BodyType.TattooArmLowerRight,
                BodyType.TattooArmUpperLeft,
                BodyType.TattooArmUpperRight,
                BodyType.TattooTorsoBackLower,
                BodyType.TattooTorsoBackUpper,
                BodyType.TattooTorsoFrontLower,
                BodyType.TattooTorsoFrontUpper,
                BodyType.OccultEyeSocket,
                BodyType.OccultBrow,
                BodyType.OccultMouth,
                BodyType.OccultRightCheek,
                BodyType.OccultEyeLid,
                BodyType.OccultLeftCheek,
                BodyType.OccultNeckScar,
                BodyType.ForearmScar,
                BodyType.Acne,
                BodyType.Fingernail,
                BodyType.Toenail,
                BodyType.Head
            };

        /// <summary>
        /// A human part with one of these body types never keeps the mermaid tag and is otherwise
        /// left untouched: its hide flag and swimwear tag are not changed.
        /// </summary>
        static BodyType[] ExcludeMermaid = new[] {
                BodyType.Shoes,
                BodyType.LowerBody,
                BodyType.FullBody,
                BodyType.TattooLegLeft,
                BodyType.TattooLegRight,
                BodyType.RingFingerLeft,
                BodyType.RingFingerRight,
                BodyType.IndexFingerLeft,
                BodyType.MiddleFingerRight,
                BodyType.SkinOverlay,
                BodyType.Accessories,
                BodyType.Ears,
                BodyType.FurBody,
                BodyType.SkinDetailNoseColor,
                BodyType.EyecolorSecondary
        };

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            // This only ever goes from false to true, so one changed part anywhere in the package
            // marks the whole package as modified.
            needs_modification = false;

            foreach (CASPartResource part in GetPartsFromPackage(p))
            {
                // The species check comes before the exclusion list, so a non-human part of any
                // body type only has its mermaid tag stripped.
                if (PartIsNotHuman(part))
                {
                    if (IsTaggedAsMermaid(part))
                    {
                        needs_modification = true;
                        RemoveMermaidTag(part);
                    }
                    continue;
                }
                else if (PartShouldNeverShowInMermaidForm(part))
                {
                    if (IsTaggedAsMermaid(part))
                    {
                        needs_modification = true;
                        RemoveMermaidTag(part);
                    }
                    continue;
                }

                // Example: a human Hair part with the Mermaid hide flag set and no tags ends with
                // the flag cleared, an Occult_Mermaid tag and a swimwear tag, and
                // needs_modification true.
                if (part.HideForOccultFlags.Mermaid)
                {
                    needs_modification = true;
                    part.HideForOccultFlags.Mermaid = false;
                }

                if (IsNotTaggedAsMermaid(part))
                {
                    needs_modification = true;
                    AddMermaidTag(part);
                }

                // Each add is guarded by a tag check, so running the fix again over an already
                // fixed package adds no duplicates and reports no modification.
                if (MermaidSwimwear.Contains(part.BodyType) && part.HasTag(TagValue.OutfitCategory_Swimwear) == false)
                {
                    needs_modification = true;
                    TagPartAsSwimwearCompatible(part);
                }
            }
        }

        private bool PartIsNotHuman(CASPartResource part) => part.Species != Species.Human;
        private bool PartShouldNeverShowInMermaidForm(CASPartResource part) => ExcludeMermaid.Contains(part.BodyType);

        /// <summary>
        /// The sequence is lazy, so each resource is fetched only as the foreach in
        /// ProcessResources reaches it.
        /// </summary>
        private static IEnumerable<CASPartResource> GetPartsFromPackage(IDBPFPackage p) => p.FindAllByType(CASPartResource.Type).Select(x => p.FetchResource<CASPartResource>(x)).Select(casp => casp);

        // Create method to remove tag from part.
        private static void RemoveMermaidTag(CASPartResource part) => part.Tags.RemoveAll(x => x.TagValue == TagValue.Occult_Mermaid);

        // Create method to tag part as swimwear compatible.
        private static void TagPartAsSwimwearCompatible(CASPartResource part) => part.Tags.Add(new Tag { Category = TagCategory.OutfitCategory, TagValue = TagValue.OutfitCategory_Swimwear });

        // Create method to tag part as mermaid.
        private static void AddMermaidTag(CASPartResource part) => part.Tags.Add(new Tag { Category = TagCategory.Occult, TagValue = TagValue.Occult_Mermaid });

        // Create method to check if part is tagged as mermaid.
        private static bool IsNotTaggedAsMermaid(CASPartResource part) => !IsTaggedAsMermaid(part);
        /// <summary>
        /// The match is on tag value alone, whatever the category; RemoveMermaidTag likewise
        /// removes every tag with this value, so duplicates are all dropped.
        /// </summary>
        private static bool IsTaggedAsMermaid(CASPartResource part) => part.HasTag(TagValue.Occult_Mermaid);
    }
}
