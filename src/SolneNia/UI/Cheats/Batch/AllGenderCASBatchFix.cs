/*
 * Brings the CAS parts in a package up to resource version 0x28 and fills in what that version
 * expects: gender and occult tags, texture space, per-gender default flags and species. Parts are
 * grouped by PrototypeId, and a group is handled only if some part in it has version 38 or lower.
 * When the package has no geometry of its own, the code looks for a matching part in the global
 * game files. If that part names an opposite-gender part, a recoloured copy of it is added to the
 * package for each part in the group. Vertex stitching runs last, on the group's first part.
 */
namespace SolneNia.UI.Cheats.Batch;

using Data;
using Data.FileDb.Models;
using Data.IO;
using Data.IO.CAS;
using Data.IO.Core;
using Data.IO.Package;
using Data.IO.Tags;
using Data.Util;
using Logging;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Core;

public class AllGenderCASBatchFix : BatchResourceEditorOld
{
    /// <summary>
    /// Cache of game CAS parts, one per prototype, each with at least one LOD model. It is built on
    /// the first call that needs it and reused by later calls on the same instance.
    /// </summary>
    List<CASPartResource> cas_parts;

    public override string TitleText => "BatchFix_AllGenderCASCheatCode";

    public override IEnumerable<uint> ResourceTypes => new[] { CASPartResource.Type };

    /// <summary>
    /// Tag categories that a generated opposite-gender copy takes from its source part instead of
    /// keeping its own.
    /// </summary>
    TagCategory[] ColorCategories = new[]
    {
        TagCategory.Color,
        TagCategory.ColorPalette,
        TagCategory.EyeColor,
        TagCategory.HairColor
    };

    /// <summary>
    /// Sets needs_modification to true as soon as any group is processed. Parts are changed in
    /// place, and any opposite copies are added to p.
    /// </summary>
    public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
    {
        needs_modification = false;

        List<CASPartResource> parts = new();

        foreach (var r in resource_handles)
        {
            try
            {
                // A resource that fails to fetch is logged and left out, so it is never changed or
                // grouped.
                var casp = p.FetchResource<CASPartResource>(r);
                parts.Add(casp);
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
            }
        }

        var prototype_groups = parts.GroupBy(x => x.PrototypeId);

        foreach (var prototype in prototype_groups)
        {
            // After processing, every part in the group has version 0x28 (40), so the group fails
            // this test on a second run and is skipped.
            if (!prototype.All(x => x.Version > 38))
            {
                // GroupBy never yields an empty group, so first_part is never null here.
                var first_part = prototype.FirstOrDefault();
                CASPartResource? opposite_part = null;
                CASPartResource? sold_casp = null;
                // Lods ordered by Level ascending, so the lowest level is taken as the
                // highest-detail LOD.
                var first_high_lod = first_part.Lods.OrderBy(x => x.Level).FirstOrDefault();

                if (first_high_lod != null && first_high_lod.LodModels.Any())
                {
                    // The global-file search happens only when the package carries no
                    // GeometryResource entries.
                    if (!p.Entries.Any(x => x.Type == GeometryResource.Type))
                    {
                        // CASItems store PrototypeId as 16 uppercase hex digits, so the key is
                        // formatted to match, for example 0x1A becomes "000000000000001A".
                        var item = AppModel.Instance.GameFileTable.CASItems.FirstOrDefault(x => x.PrototypeId == prototype.Key.ToString("X16"));

                        if (item != null)
                        {
                            sold_casp = AppModel.Instance.GlobalFiles.Find(CASPartResource.Type, (ulong)item.Instance)?.Data<CASPartResource>()!;
                        }
                        else
                        {
                            if (cas_parts == null)
                            {
                                cas_parts = AppModel.Instance.GameFileTable.CASItems
                                                    .GroupBy(x => x.PrototypeId)
                                                    .Select(x => x.FirstOrDefault())
                                                    .Where(x => x != null)
                                                    .Select(x => AppModel.Instance.GlobalFiles.Find(CASPartResource.Type, (ulong)x.Instance)?.Data<CASPartResource>()!)
                                                    .Where(x => x != null && x.Lods != null && x.Lods.Any(y => y.LodModels.Any()))
                                                    .ToList()!;
                            }

                            // Picks the first cached part whose highest-detail LOD models all
                            // appear, by instance, among first_part's highest-detail LOD models.
                            sold_casp = cas_parts
                                            .Select(c => new { c, casp_high_lod = c.Lods.OrderBy(x => x.Level).FirstOrDefault() })
                                            .Where(a => a.casp_high_lod.LodModels.All(x => first_high_lod.LodModels.Any(y => y.Instance == x.Instance)))         //figure out if the LOD goes with this prototype
                                            .Select(a => a.c)
                                            .FirstOrDefault();
                        }

                        // A stored OppositeGenderPart greater than zero is treated as a reference
                        // and resolved from the global files.
                        if (sold_casp != null && sold_casp.OppositeGenderPart > 0)
                        {
                            opposite_part = AppModel.Instance.GlobalFiles.Find(CASPartResource.Type, sold_casp.OppositeGenderPart)?.Data<CASPartResource>()!;
                        }
                    }
                }

                foreach (var c in prototype)
                {
                    // Every part in the group is stamped with this version, including parts
                    // already above 38.
                    c.VersionRaw = 0x28;
                    needs_modification = true;

                    // A tag is added only when exactly one of Male and Female is set. Parts marked
                    // both or neither get no gender tag.
                    if (c.AgeGender.Male != c.AgeGender.Female)     //both? this means not both .. which is a conflict, so dont do it
                    {
                        if (c.AgeGender.Male)
                        {
                            if (c.Tags.All(x => x.TagValue != TagValue.GenderAppropriate_Male))
                            {
                                c.Tags.Add(new Tag(TagCategory.GenderAppropriate, TagValue.GenderAppropriate_Male));
                            }
                        }

                        if (c.AgeGender.Female)
                        {
                            if (c.Tags.All(x => x.TagValue != TagValue.GenderAppropriate_Female))
                            {
                                c.Tags.Add(new Tag(TagCategory.GenderAppropriate, TagValue.GenderAppropriate_Female));
                            }
                        }
                    }

                    // Human is added only when the part has no Occult-category tag at all.
                    if (c.Tags.All(x => x.Category != TagCategory.Occult))
                    {
                        c.Tags.Add(new Tag(TagCategory.Occult, TagValue.Occult_Human));
                    }

                    if (c.AdditionalTextureSpace == 0)
                    {
                        c.AdditionalTextureSpace = c.BodyType;
                    }

                    // The single default flag is cleared and replaced by the per-gender flags. For
                    // example, a female-only part ends up with DefaultForBodyTypeFemale true and
                    // DefaultForBodyTypeMale false.
                    if (c.PartFlags.DefaultForBodyType)
                    {
                        c.PartFlags.DefaultForBodyType = false;
                        c.PartFlags2.DefaultForBodyTypeFemale = c.AgeGender.Female;
                        c.PartFlags2.DefaultForBodyTypeMale = c.AgeGender.Male;
                    }

                    if (c.Species == Species.Unset)
                    {
                        c.Species = Species.Human;
                    }

                    if (opposite_part != null)                 //its a sold one, so we add the opposite part item too to try and avoid a conflict
                    {
                        // One copy is made per part in the group. Each copy gets an instance and
                        // prototype id hashed from its source part's values with "_opposite", so
                        // copies from different parts do not collide.
                        var opposite_copy = opposite_part.Copy<CASPartResource>();

                        opposite_copy.Key.Group = c.Key.Group;
                        // The high bit is ORed into the 64-bit hash of the source instance.
                        opposite_copy.Key.Instance = FNV.Hash64(c.Key.Instance, "_opposite") | CloneEngine.InstanceHighBit;
                        opposite_copy.DiffuseMap = c.DiffuseMap.Copy<IResourceKey>();
                        opposite_copy.ShadowMap = c.ShadowMap.Copy<IResourceKey>();
                        opposite_copy.PrototypeId = FNV.Hash32(c.PrototypeId, "_opposite");
                        opposite_copy.VariantThumb.Set(c.VariantThumb);
                        opposite_copy.DisplayIndex = c.DisplayIndex;
                        opposite_copy.SecondaryDisplayIndex = c.SecondaryDisplayIndex;
                        opposite_copy.OppositeGenderPart = c.Key.Instance;

                        // Colour tags are rebuilt as new Tag objects, so the copy shares no tag
                        // instances with c.
                        var tags = c.Tags.Where(x => ColorCategories.Contains(x.Category)).Select(x => new Tag(x.Category, x.TagValue)).ToArray();

                        opposite_copy.Tags.RemoveAll(x => ColorCategories.Contains(x.Category));
                        opposite_copy.Tags.AddRange(tags);
                        opposite_copy.SwatchColors.Clear();
                        opposite_copy.SwatchColors.AddRange(c.SwatchColors);
                        opposite_copy.Name = c.Name + "_opposite";
                        p.Add(opposite_copy, DBPFCompressionType.Zlib);

                        // c and the copy now point at each other through OppositeGenderPart.
                        c.PartFlags2.RestrictOppositeFrame = true;
                        c.OppositeGenderPart = opposite_copy.Key.Instance;
                    }
                }

                // Resources are resolved from the package being edited, so copies added above are
                // visible to the stitcher.
                CASVertexStitchUtility.StitchVertices(first_part, new PackageResourceProvider(p));
            }
        }
    }
}
