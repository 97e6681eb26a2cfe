/*
 * Copies a game object into a package: its catalog entries, the models, materials and textures
 * they link, and their strings, each copy getting a new resource key. The class also manages
 * colour swatches of objects already in a package. Keys come from RenumberResourceKey, which
 * hashes the old instance with a salt, so with one salt each reference to the same resource maps
 * to the same new key. CloneResource and CloneResourceKey skip keys the package already holds, so
 * shared resources are added once. CloneObj drives a full object copy through CloneModel,
 * CloneMaterialSet and CloneMaterial, which rewrite links in place and add resources as they go.
 * AddObjectSwatch, DeleteObjectSwatch and RelinkFakeObjectSwatch edit the material-set variants of
 * package objects, and CloneCatalogResource copies one catalog item of a type found by reflection.
 */
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.BuyBuild.Lights;
using SolneNia.Data.Util;
using SolneNia.Logging;

namespace SolneNia.Core;

/// <summary>
/// All members are static. The only shared state is the cutout-table cache, which is keyed by
/// resource provider and kept for the life of the process.
/// </summary>
public static class CloneEngine
{
    public const uint GroupHighBit = 0x80000000u; // bit 31, value 2147483648
    /// <summary>
    /// This is bit 63 of a 64-bit instance. RenumberResourceKey sets it together with GroupHighBit
    /// on renumbered keys, and CloneCatalogResource ORs it into each new swatch instance.
    /// </summary>
    public const ulong InstanceHighBit = 0x8000000000000000;

    /// <summary>
    /// ORs both bits in and keeps every other bit of the instance and the group, so a second call
    /// changes nothing.
    /// </summary>
    private static void ChangeHighBit(IResourceKey tgi)
    {
        tgi.Instance |= InstanceHighBit;
        tgi.Group |= GroupHighBit;
    }

    /// <summary>
    /// Writes year, month, day, hour, minute, second and four digits of fractional seconds as one
    /// 18-digit string, so text order matches time order. Callers append it to a random number to
    /// build a hash salt.
    /// </summary>
    public static string GetTimestamp(this DateTime value)
    {
        return value.ToString("yyyyMMddHHmmssffff");
    }

    /// <summary>
    /// Clears the top byte and keeps the low 56 bits, so 0xFF00000000000001 becomes
    /// 0x0000000000000001. A value that already fits in 32 bits passes through unchanged.
    /// </summary>
    public static ulong GetLocalStringTableInstance(ulong instance)
    {
        return instance & 0x00FFFFFFFFFFFFFF;
    }

    /// <summary>
    /// Renumbers the resource object itself. Its key is overwritten in place, so the caller's
    /// resource carries the new key afterwards even when nothing is added to the package.
    /// </summary>
    public static ResourceKey CloneResource(PackedResource resource, string hashSalt, bool renumber, IDBPFPackage package, bool dontChangeHighBit = false, bool mask_object = false, ulong? inst = null)
    {
        var newKey = RenumberResourceKey(resource.Key, hashSalt, renumber, dontChangeHighBit, mask_object, inst);
        (resource.Key).Set(newKey);
        // The add runs only when no resource with the new key exists yet. Cloning the same source
        // twice with the same salt therefore leaves one entry. With a null package the call only
        // renumbers.
        if (package != null && package.FindKey(newKey) == null)
        {
            package.Add(resource, DBPFCompressionType.Zlib);
        }
        // Callers store this key in the links that pointed at the old resource.
        return newKey;
    }

    /// <summary>
    /// Unlike CloneResource, the original key object is left untouched. The data is looked up in
    /// game and a copy is stored under the new key, so a link can be redirected without holding the
    /// resource object.
    /// </summary>
    public static ResourceKey CloneResourceKey(IResourceKey original_key, IResourceProvider game, string hashSalt, bool renumber, IDBPFPackage package, bool dontChangeHighBit = false, bool mask_object = false, ulong? inst = null)
    {
        var new_key = RenumberResourceKey(original_key, hashSalt, renumber, dontChangeHighBit, mask_object, inst);
        // When the package already holds the new key, nothing is copied and the new key is still
        // returned. Several materials that share one texture therefore end up sharing one clone.
        if (package != null && package.FindKey(new_key) == null)
        {
            var handle = game.Find(original_key);
            if (handle != null)
            {
                var res = handle.Data<BasicResource>().Copy();
                (res.Key).Set(new_key);
                package.Add(res, DBPFCompressionType.Zlib);
            }
            else
            {
                // When game has no resource under the original key, nothing is added and the
                // unchanged original key is returned. The caller's link then keeps pointing at the
                // old resource instead of a key that has no data behind it.
                return new ResourceKey(original_key);
            }
        }
        return new_key;
    }
    
    /// <summary>
    /// Returns a renumbered copy of the key. When renumber is false, the copy equals the original.
    /// </summary>
    public static ResourceKey RenumberResourceKey(IResourceKey original_key, string hashSalt, bool renumber, bool dontChangeHighBit = false, bool mask_object = false, ulong? inst = null)
    {
        var result = new ResourceKey(original_key);
        if (renumber)
        {
            // A zero instance stays zero; only its high bits can change below.
            if (result.Instance != 0)
            {
                // A given inst replaces the hash outright. Otherwise the hash input is the decimal
                // text of the old instance plus the salt, so the same key and salt always give the
                // same new instance, wherever the reference occurs.
                result.Instance = inst ?? FNV.Hash64(result.Instance.ToString() + hashSalt);
                // Keeps the low 28 bits, and this applies to a given inst as well. For example,
                // 0x123456789 becomes 0x3456789.
                if (mask_object)
                {
                    result.Instance = result.Instance & 0x0FFFFFFF; // Masking OBJ
                }
            }
            // Either both high bits are set, or, with dontChangeHighBit, only bit 31 of the group
            // is cleared. For example, group 0x80000001 becomes 0x00000001. In that case the
            // instance keeps whatever bit 63 the hash gave it.
            if (!dontChangeHighBit)
            {
                ChangeHighBit(result);
            }
            else
            {
                if ((result.Group & GroupHighBit) > 0)
                {
                    result.Group ^= GroupHighBit;
                }
            }
        }
        
        return result;
    }

    /// <summary>
    /// Renumbers the resource held by a link in place. It uses the same decimal-plus-salt hash as
    /// RenumberResourceKey but has no instance override or masking, and by default it leaves both
    /// high bits as they are.
    /// </summary>
    public static void CloneLinkedResource(ResourceLink link, string hashSalt, bool renumber, IDBPFPackage package, bool dontChangeHighBit = true, bool externalize = false)
    {
        if (externalize)
        {
            // Forcing Delayed access makes the add at the end of the method run for this link.
            link.AccessLevel = LinkAccessLevel.Delayed;
        }
        
        if (link == null)
        {
            return;
        }

        if (renumber)
        {
            if (link.Resource.Key.Instance != 0)
            {
                link.Resource.Key.Instance = FNV.Hash64(link.Resource.Key.Instance.ToString() + hashSalt);
            }
            if (!dontChangeHighBit)
            {
                ChangeHighBit(link.Resource.Key);
            }
        }

        // Only Delayed links become package resources. Other links stay inside the resource that
        // holds them.
        if (package != null && link.AccessLevel == LinkAccessLevel.Delayed)
        {
            package.Add(link.Resource, DBPFCompressionType.Zlib);
        }
    }

    /// <summary>
    /// Chooses which variant IDs survive. Under CloneAll these are all distinct variants in the
    /// set. Otherwise it is only original_variant, and the array is empty if the set lacks that
    /// variant. new_variant defaults to original_variant, so entries keep their ID unless a new one
    /// is given.
    /// </summary>
    public static MaterialSet CloneMaterialSet(IResourceProvider game_files, IDBPFPackage result, string hash_salt, MaterialSet material, CloneObjectOptions clone_options, uint original_variant, uint? new_variant = null)
    {
        var objd_variants = material.Entries.Where(x => clone_options.CloneAll || x.VariantId == original_variant)
            .Select(x => x.VariantId).Distinct().ToArray();
        return CloneMaterialSet(game_files, result, hash_salt, material, clone_options.Renumber, original_variant, new_variant ?? original_variant,
            clone_options.CloneAll, objd_variants, clone_options.CloneTextures);
    }

    /// <summary>
    /// An empty or null variant name maps to variant 0. Any other name maps to its 32-bit FNV hash,
    /// the same form the variant IDs of set entries use.
    /// </summary>
    public static MaterialSet CloneMaterialSet(IResourceProvider game, IDBPFPackage result, string hash_salt, MaterialSet mtst, bool renumber, string material_variant, string new_material_variant, bool clone_all, IEnumerable<uint> variants, bool include_textures)
    {
        var material_hash = string.IsNullOrEmpty(material_variant) ? 0 : FNV.Hash32(material_variant);
        var new_material_hash = string.IsNullOrEmpty(new_material_variant) ? 0 : FNV.Hash32(new_material_variant);
        return CloneMaterialSet(game, result, hash_salt, mtst, renumber, material_hash, new_material_hash, clone_all, variants, include_textures);
    }

    /// <summary>
    /// Filters a material set down to the variants being cloned. It renumbers each remaining
    /// entry's material link, moves the cloned variant to its new ID, clones textures through
    /// CloneMaterial, and finally sorts the entries. The set is edited in place and also returned.
    /// </summary>
    public static MaterialSet CloneMaterialSet(IResourceProvider game, IDBPFPackage result, string hash_salt, MaterialSet mtst, bool renumber, uint material_hash, uint new_material_hash, bool clone_all, IEnumerable<uint> variants, bool include_textures)
    {
        if (renumber)
        {
            // The set's name hash is rehashed from its 8-digit uppercase hex text plus the salt.
            mtst.NameHash = FNV.Hash32(mtst.NameHash.ToString("X8") + hash_salt);
        }
        var omit_textures = new List<IResourceKey>();
        // has_base is true when every entry is variant 0, which includes an empty set.
        // no_variant_materials is true when there is at most one distinct variant. Either flag
        // turns off the filtering below, so sets with a single variant are cloned whole.
        var has_base = mtst.Entries.All(x => x.VariantId == 0);
        var no_variant_materials = mtst.Entries.Select(x => x.VariantId).Distinct().Count() <= 1;
        // First pass: for every material that has both an alpha and a diffuse texture, the alpha
        // map is replaced by the diffuse map before any renumbering.
        foreach (var entry in mtst.Entries.ToArray())
        {
            var material = (MaterialDefinition)entry.Material.Resource;
            if (material.Material.AlphaMap is { Texture: not null } && material.Material.DiffuseMap is { Texture: not null })
            {
                material.Material.AlphaMap = material.Material.DiffuseMap;
            }
        }
        // Iterates over a snapshot, because entries are removed from the live list inside the
        // loop.
        foreach (var entry in mtst.Entries.ToArray())
        {
            var mtrl = (MaterialDefinition)entry.Material.Resource;
            if (!has_base && !no_variant_materials)
            {
                // Drops an entry when its variant is nonzero and either renumbering without
                // CloneAll targets another variant, or the variant is missing from variants.
                // Variant 0 entries are always kept. For example, with variants {A, B},
                // material_hash A, renumber on and clone_all off, entries A and 0 stay and B goes.
                if ((renumber && !clone_all && entry.VariantId != material_hash && entry.VariantId > 0) || (!variants.Contains(entry.VariantId) && entry.VariantId > 0))
                {
                    mtst.Entries.Remove(entry);
                    if (mtrl.Material.DiffuseMap is { Texture: not null })
                    {
                        omit_textures.Add(mtrl.Material.DiffuseMap.Texture.Key);
                    }
                    continue;
                }
            }
            // Renumbers the link with the default high-bit setting, which clears the group's bit
            // 31. The link is added to the package only if it is Delayed.
            CloneLinkedResource(entry.Material, hash_salt, renumber, result);
            // Only entries of the cloned variant move to the new variant ID. Under CloneAll, the
            // other variants keep their IDs.
            if (renumber && entry.VariantId == material_hash)
            {
                entry.VariantId = new_material_hash;
            }

            // In a set with mixed variants, variant 0 entries are relinked but their textures are
            // not cloned. In a set where every entry is variant 0, each material is cloned.
            if (entry.VariantId != 0 || has_base)
            {
                CloneMaterial(game, result, hash_salt, mtrl, renumber, include_textures);
            }
            if (mtrl.Material.DiffuseMap is { Texture: not null })
            {
                omit_textures.Add(mtrl.Material.DiffuseMap.Texture.Key);
            }
        }
        // Re-sorts by variant and then by state, so moved entries sit in order with the rest.
        mtst.Entries = mtst.Entries.OrderBy(x => x.VariantId).ThenBy(x => x.StateId).ToList();
        return mtst;
    }

    /// <summary>
    /// Texture instances in this list are never recloned by CloneMaterial and keep their original
    /// keys.
    /// </summary>
    private static ulong[] SkipTextureInstances = new ulong[]
    {
        11878261284483434091
    };

    /// <summary>
    /// The default omit list for CloneMaterial. Textures in these shader fields keep their original
    /// keys.
    /// </summary>
    private static ShaderField[] SkipTextures = new ShaderField[]
    {
        ShaderField.CubeEnvMap,
        ShaderField.CubeMapTex,
        ShaderField.DropShadowAtlas
    };

    /// <summary>
    /// AddObjectSwatch leaves a mesh whose plain material uses one of these shaders without a
    /// material set, so that mesh gets no swatch.
    /// </summary>
    private static ShaderType[] UnswatchableShaders = new ShaderType[]
    {
        ShaderType.Dropshadow,
        ShaderType.SimDropShadow,
        ShaderType.ShadowAttenuation,
        ShaderType.ShadowDecal,
        ShaderType.Shadowmap,
        ShaderType.Shadowmapmerged,
        ShaderType.Occluder
    };

    /// <summary>
    /// Renames the material and, when textures are included, points each texture field at a copy in
    /// result. Shadow-map and drop-shadow materials are renamed, but their textures stay as they
    /// are.
    /// </summary>
    public static void CloneMaterial(IResourceProvider game, IDBPFPackage result, string hash_salt, MaterialDefinition matd, bool renumber, bool include_textures, ShaderField[] omit = null)
    {
        // A null omit falls back to SkipTextures. An empty array clones every field.
        omit ??= SkipTextures;
        if (renumber)
        {
            // The name is rehashed from its 8-digit hex text plus the salt, the same scheme
            // CloneMaterialSet uses for set names.
            matd.MaterialName = FNV.Hash32(matd.MaterialName.ToString("X8") + hash_salt);
        }
        if (matd.Shader == ShaderType.Shadowmap || matd.Shader == ShaderType.Dropshadow)
        {
            // Skip shadow maps
            return;
        }
        
        if (!include_textures)
        {
            return;
        }

        foreach (var file in matd.Material.Items.Where(x => x.Texture != null))
        {
            // Fields in omit and instances in SkipTextureInstances are skipped. Each other texture
            // key is replaced by its cloned key, or left as is when game lacks the texture.
            if (!omit.Contains(file.Field) && !SkipTextureInstances.Contains(file.Texture.Key.Instance))
            {
                file.Texture.Key.Set(CloneResourceKey(
                    file.Texture.Key,
                    game,
                    hash_salt,
                    renumber,
                    result));
                // A colour-blended terrain texture lists further textures, and these are cloned as
                // well. They are read from the copy in result, so this step runs only when that
                // copy exists there.
                if (file.Texture.Key.Type == ColorBlendedTerrainResource.Type)
                {
                    var tptr = result.FindKey(file.Texture.Key);
                    if (tptr != null)
                    {
                        var od_resource = result.FetchResource<ColorBlendedTerrainResource>(tptr);
                        foreach (var tex2 in od_resource.Textures)
                        {
                            tex2.Set(CloneResourceKey(
                                tex2,
                                game,
                                hash_salt,
                                renumber,
                                result));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the lowest positive set number that no object definition in the package uses yet.
    /// </summary>
    private static int GetSetNumberForObjectSwatch(IDBPFPackage package)
    {
        var existing_objd = package.FindAllByType(ObjectDefinitionResource.Type)
            .Select(package.FetchResource<ObjectDefinitionResource>).ToArray();

        var used_numbers = new List<int>();
        foreach (var objd in existing_objd)
        {
            // The number is the first run of digits after the last underscore of each name. For
            // example, "chair_set12" gives 12 and "chair_v2b7" gives 2.
            var match = Regex.Match(objd.Name.Split('_').Last(), @"(\d+)");
            if (match.Success)
            {
                var num = int.Parse(match.Groups[1].Value);
                used_numbers.Add(num);
            }
        }

        // With used numbers {1, 2, 4}, the loop returns 3. With {1, 2, 3} it returns max + 1,
        // which is 4, and with no numbers at all it returns 1.
        var max = used_numbers.Any() ? used_numbers.Max() : 0;
        for (int i = 0; i < max; i++)
        {
            var test = i + 1;
            if (!used_numbers.Contains(test))
            {
                return test;
            }
        }

        return max + 1;
    }
    
    /// <summary>
    /// Renames the definition to name_base_setN using the next free number. The variant name
    /// "SetN-materialVariant" is set only when clone_all is false; under clone_all each definition
    /// keeps its own variant.
    /// </summary>
    public static void UpdateObjectSwatchNames(IDBPFPackage package, ObjectDefinitionResource objd, string name_base, bool clone_all = false)
    {
        var set_num = GetSetNumberForObjectSwatch(package);
        var new_name = $"{name_base}_set{set_num}";
        objd.Name = new_name;
        if (!clone_all)
        {
            var new_variant = $"Set{set_num}-materialVariant";
            objd.MaterialVariant = new_variant;
        }
    }
    
    /// <summary>
    /// Strips the creator prefix, a trailing "_setN" and a trailing numeric segment, then rebuilds
    /// the name as creator_root_ts. For example, creator "Me" and name "Me_chairWood_12345_set2"
    /// give the root "chairWood".
    /// </summary>
    public static string GetNameRootFromObjectName(string object_name, string creator, string ts)
    {
        // Removes every occurrence of the creator followed by an underscore, not only a leading
        // one.
        var name_root = object_name.Replace(creator + "_", "");
        var setn_idx = name_root.LastIndexOf("_set", StringComparison.OrdinalIgnoreCase);
        // The index must be above 0, so a name that starts with "_set" keeps that text.
        if (setn_idx > 0)
        {
            name_root = name_root.Substring(0, setn_idx);
        }
        var unk_idx = name_root.LastIndexOf("_", StringComparison.OrdinalIgnoreCase);
        // A final segment that parses as an unsigned 64-bit number is dropped as well.
        if (unk_idx > 0 && ulong.TryParse(name_root.Substring(unk_idx + 1), out var inst))
        {
            name_root = name_root.Substring(0, unk_idx);
        }

        var limit = 80;
        var new_name = $"{creator}_{name_root}_{ts}";

        // The overflow is length + 8 - 80, which holds the name to 72 characters by cutting from
        // the front of the root. For example, "Me", a 60-character root and an 18-character ts
        // give 82 characters, an overflow of 10, and a 50-character root for 72 in all. An
        // overflow at or above the root's length empties the root.
        var overflow = -limit + new_name.Length + 8;
        if (overflow > 0)
        {
            new_name = $"{creator}_{name_root.Substring(Math.Min(overflow, name_root.Length))}_{ts}";
        }

        return new_name;
    }

    /// <summary>
    /// Wraps each plain material of the package's first object definition in a new one-entry
    /// material set, which gives the object a material variant. The new sets sit in the mesh links
    /// and are not added to the package here.
    /// </summary>
    public static void ConvertToSwatchable(IDBPFPackage result)
    {
        var ts = DateTime.Now.GetTimestamp();
        // The salt is a random number plus the timestamp, so each call produces fresh keys.
        var hash_salt = new Random().Next(Int32.MaxValue).ToString() + ts;
        
        var package_provider = new PackageResourceProvider(result);

        // The package must hold an object definition; the first one found is the one converted.
        var objd = package_provider.FindAllByType(ObjectDefinitionResource.Type).FirstOrDefault().Data<ObjectDefinitionResource>();
        objd.MaterialVariant = "set1-MaterialVariant";

        var entry_number = 0;
        foreach (var lod_key in objd.Model)
        {
            var first_model = package_provider.Find(lod_key).Data<Model>();
            foreach (var first_lod in first_model.Lods)
            {
                // Delayed LOD links are resolved from the package by key. Any other link already
                // holds the LOD block itself.
                var meshes = (first_lod.Model.AccessLevel == LinkAccessLevel.Delayed) ? package_provider.Find(first_lod.Model.Resource.Key).Data<ModelLOD>().Meshes : ((ModelLOD)first_lod.Model.Resource).Meshes;
                foreach (var mesh in meshes)
                {
                    if (mesh.Material.Resource.Key.Type == MaterialDefinition.Type)
                    {
                        var mtst = new MaterialSet();
                        // The running counter keeps set instances distinct between meshes within
                        // one call.
                        mtst.Key.Instance = FNV.Hash64("MTST_" + hash_salt + entry_number++);
                        // Each entry uses state 0 and the variant hash of the name set above, and
                        // links the old material with Private access.
                        var mtrl_definition = new MaterialSetEntry()
                        {
                            StateId = 0,
                            VariantId = FNV.Hash32(objd.MaterialVariant),
                            Material = new ResourceLink()
                            {
                                AccessLevel = LinkAccessLevel.Private,
                                Resource = mesh.Material.Resource
                            }
                        };
                        mtst.Entries.Add(mtrl_definition);
                        mesh.Material.Resource = mtst;
                    }
                }
            }
        }

    }

    public static void SwatchMadness(IDBPFPackage result)
    {
        var ts = DateTime.Now.GetTimestamp();
        var hash_salt = new Random().Next(Int32.MaxValue).ToString() + ts;
        var package_provider = new PackageResourceProvider(result);
        var objds_all = package_provider.FindAllByType(ObjectDefinitionResource.Type).Select(x => x.Data<ObjectDefinitionResource>());
        var catalogs_all = package_provider.FindAllByType(ObjectCatalogResource.Type).Select(x => x.Data<ObjectCatalogResource>());
        foreach (var prototype_id in catalogs_all.Select(x => x.PrototypeId).Distinct())
        {
            var pinsts = catalogs_all.Where(x => x.PrototypeId == prototype_id).Select(x => x.Key.Instance).ToArray();
            var objds = objds_all.Where(x => pinsts.Contains(x.Key.Instance)).ToArray();
            var first_model = objds.FirstOrDefault().Model.ToArray();
            
            for (int i = 0; i < objds.Count(); i++)
            {
                var objd = objds[i];
                var variant = $"set{++i}-MaterialVariant";
                for (int j = 0; j < objd.Model.Count; j++)
                {
                    var model = package_provider.Find(objd.Model[j]).Data<Model>();
                    var first_model_copy = package_provider.Find(first_model[j]).Data<Model>();
                    for (int k = 0; k < model.Lods.Count; k++)
                    {
                        var model_lod_entry = model.Lods[k];
                        var meshes = (model_lod_entry.Model.AccessLevel == LinkAccessLevel.Delayed) ? package_provider.Find(model_lod_entry.Model.Resource.Key).Data<ModelLOD>().Meshes : ((ModelLOD)model_lod_entry.Model.Resource).Meshes;
                        foreach (var mesh in meshes)
                        {
                            if (mesh.Material.Resource is MaterialSet mtst)
                            {
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hashes both variant names with 32-bit FNV and delegates to the numeric overload.
    /// </summary>
    public static IEnumerable<MaterialSetEntry> CopyMaterialSetEntries(MaterialSet mtst, string src, string dest, string hash_salt)
    {
        return CopyMaterialSetEntries(mtst, FNV.Hash32(src), FNV.Hash32(dest), hash_salt);
    }

    /// <summary>
    /// Duplicates every entry of variant src as variant dest, keeping state IDs. It renames the
    /// copied materials, adds them to the set and returns the copies. If src has no entries,
    /// nothing is added and the result is empty.
    /// </summary>
    public static IEnumerable<MaterialSetEntry> CopyMaterialSetEntries(MaterialSet mtst, uint src, uint dest, string hash_salt)
    {
        // The suffix includes both variant IDs, so copies made for different source and target
        // pairs get different material keys and names.
        var incr = hash_salt + src.ToString("X8") + dest.ToString("X8");
        var copy_entries = mtst.Entries.Where(x => x.VariantId == src).ToArray().Select(x => new MaterialSetEntry()
        {
            Material = x.Material.Copy(),
            StateId = x.StateId,
            VariantId = dest
        }).ToArray();

        foreach (var ent in copy_entries)
        {
            var mtrlx = (MaterialDefinition)ent.Material.Resource;
            // Both values are rehashed from their decimal text plus the suffix, so repeated copies
            // from the same source stay distinct only through the suffix.
            mtrlx.Key.Instance = FNV.Hash64(mtrlx.Key.Instance.ToString() + incr);
            mtrlx.MaterialName = FNV.Hash32(mtrlx.MaterialName.ToString() + incr);
        }

        mtst.Entries.AddRange(copy_entries);
        // Re-sorts by variant and then by state, so the copies sit beside the existing entries.
        mtst.Entries = mtst.Entries.OrderBy(x => x.VariantId).ThenBy(x => x.StateId).ToList();
        return copy_entries;
    }

    /// <summary>
    /// Collects every variant ID used by material sets in d's non-shadow LODs. It then sets d's
    /// variant to the first "setN-MaterialVariant" whose hash is unused, counting from 1. For
    /// example, if set1 and set2 are in use it picks set3.
    /// </summary>
    public static void GetNextVariant(ObjectDefinitionResource d, IResourceProvider p)
    {
        var used_variants = new HashSet<uint>();
        foreach (var lod_key in d.Model)
        {
            var model = p.Find(lod_key).Data<Model>();
            foreach (var lod in model.Lods.Where(x => !x.IsShadowLOD))
            {
                // Delayed LOD links are fetched through p by key; embedded ones are used directly.
                var meshes = (lod.Model.AccessLevel == LinkAccessLevel.Delayed) ? p.Find(lod.Model.Resource.Key).Data<ModelLOD>().Meshes : ((ModelLOD)lod.Model.Resource).Meshes;
                foreach (var mesh in meshes)
                {
                    if (mesh.Material.Resource is MaterialSet mtst)
                    {
                        foreach (var entry in mtst.Entries)
                        {
                            used_variants.Add(entry.VariantId);
                        }
                    }
                }
            }
        }

        var variant_index = 0;
        string test = null;
        do
        {
            test = $"set{++variant_index}-MaterialVariant";
        } while (test == null || used_variants.Contains(FNV.Hash32(test)));
        d.MaterialVariant = test;
    }
    
    /// <summary>
    /// Adds one more swatch to an object already in result: a new catalog and definition with the
    /// next free set name and variant. Each swatchable mesh gets a material set that contains the
    /// base variant, variant 0 and the new variant, and the new variant has its own copies of the
    /// diffuse textures.
    /// </summary>
    public static ObjectDefinitionResource AddObjectSwatch(IResourceProvider resource_provider, IDBPFPackage result, ulong instance, string creator, bool low_instance = true)
    {
        // Whether the instance exists as a catalog in the game files decides how the new swatch is
        // numbered.
        var is_override = AppModel.Instance.GameFiles.Find(ObjectCatalogResource.Type, instance) != null;
        // The low_instance argument is replaced here. It becomes true only for an object that is
        // not in the game files and whose instance fits in 32 bits. It later masks the new keys to
        // 28 bits and clears their group high bit.
        low_instance = !is_override && (instance & 0xFFFFFFFF00000000) == 0;
        
        var ts = DateTime.Now.GetTimestamp();
        
        var hash_salt = new Random().Next(Int32.MaxValue).ToString() + ts;
        var package_provider = new PackageResourceProvider(result);

        // Both the catalog and the definition must already be in result at this instance.
        var catalog = package_provider.Find(ObjectCatalogResource.Type, instance).Data<ObjectCatalogResource>();
        var objd = package_provider.Find(ObjectDefinitionResource.Type, instance).Data<ObjectDefinitionResource>();
        // A definition without a variant name is given set1, and that becomes the base variant.
        if (string.IsNullOrEmpty(objd.MaterialVariant))
        {
            objd.MaterialVariant = "set1-MaterialVariant";
        }
        // The new instance is one past the highest definition instance in result. An object from
        // the game files whose new instance still fits in 32 bits gets a salted 64-bit hash
        // instead.
        var new_instance = package_provider.FindAll(ObjectDefinitionResource.Type).Max(x => x.Instance) + 1;
        if (is_override && (new_instance & 0xFFFFFFFF00000000) == 0)
        {
            new_instance = FNV.Hash64(hash_salt + "NEW_OBJECT_INSTANCE_FOR_OVERRIDE");
        }
        // base_variant keeps the source's variant name, after the default above has been applied.
        var base_variant = objd.MaterialVariant;
        
        var new_catalog = catalog.Copy();
        var new_objd = objd.Copy();
        new_catalog.Key.Instance = new_instance;
        new_objd.Key.Instance = new_instance;
        // The copy does not inherit the source's variant thumbnail.
        new_catalog.VariantThumbnailInstance = 0;

        // Swatch Name
        var name_root = new_objd.Name.Substring(0, new_objd.Name.LastIndexOf("_", StringComparison.OrdinalIgnoreCase));
        // The name root is everything before the last underscore of the definition name, so the
        // name must contain one. The rename produces name_root_setN, and GetNextVariant then
        // replaces the SetN variant name with the first setN variant that no material set uses
        // yet.
        UpdateObjectSwatchNames(result, new_objd, name_root, false);
        GetNextVariant(new_objd, package_provider);
        
        foreach (var lod_key in new_objd.Model)
        {
            var model = package_provider.Find(lod_key).Data<Model>();
            foreach (var lod in model.Lods.Where(x => !x.IsShadowLOD))
            {
                var meshes = (lod.Model.AccessLevel == LinkAccessLevel.Delayed) ? package_provider.Find(lod.Model.Resource.Key).Data<ModelLOD>().Meshes : ((ModelLOD)lod.Model.Resource).Meshes;
                foreach (var mesh in meshes)
                {
                    // A mesh with a plain material becomes a two-entry set, a variant 0 entry and
                    // a base-variant entry, each holding a renamed copy of the material. The set
                    // takes the material's instance.
                    if (mesh.Material.Resource is not MaterialSet mtst)
                    {
                        // Meshes without a material definition, or with a shader from
                        // UnswatchableShaders, are left as they are.
                        if (mesh.Material.Resource is not MaterialDefinition material_definition ||
                            UnswatchableShaders.Contains(material_definition.Shader))
                        {
                            continue;
                        }

                        mtst = new MaterialSet()
                        {
                            Entries = new(),
                            Key =
                            {
                                Instance = material_definition.Key.Instance
                            }
                        };
                        var cloned_entry = material_definition.Copy();
                        mtst.NameHash = FNV.Hash32($"{cloned_entry.MaterialName:X8}_SET_{hash_salt}");
                        // Key and name are rehashed from hex text plus the salt. The second copy
                        // is hashed again from the first copy's values, so the two entries differ.
                        cloned_entry.Key.Instance = FNV.Hash64($"{cloned_entry.Key.Instance:X16}{hash_salt}");
                        cloned_entry.MaterialName = FNV.Hash32($"{cloned_entry.MaterialName:X8}{hash_salt}");
                        var clone_link = new MaterialSetEntry()
                        {
                            VariantId = 0,
                            Material = new ResourceLink()
                            {
                                AccessLevel = LinkAccessLevel.Private,
                                Resource = cloned_entry
                            }
                        };
                        mtst.Entries.Add(clone_link);
                        
                        var clone = cloned_entry.Copy();
                        clone.Key.Instance = FNV.Hash64($"{clone.Key.Instance:X16}{hash_salt}");
                        clone.MaterialName = FNV.Hash32($"{clone.MaterialName:X8}{hash_salt}");
                        var new_link = new MaterialSetEntry()
                        {
                            VariantId = FNV.Hash32(objd.MaterialVariant),
                            Material = new ResourceLink()
                            {
                                AccessLevel = LinkAccessLevel.Private,
                                Resource = clone
                            }
                        };
                        mtst.Entries.Add(new_link);
                        mesh.Material.Resource = mtst;
                    }


                    // If no set used the base variant when the new name was picked, the two names
                    // can match. Picking again now sees the base entries just added and moves past
                    // them.
                    if (FNV.Hash32(objd.MaterialVariant) == FNV.Hash32(new_objd.MaterialVariant))
                    {
                        GetNextVariant(new_objd, package_provider);
                    }

                    // Makes sure the base variant exists by copying the entries of the lowest
                    // variant to it.
                    var min_var = mtst.Entries.Min(x => x.VariantId);
                    if (!mtst.Entries.ToArray().Where(x => x.VariantId == FNV.Hash32(base_variant)).Any())
                    {
                        CopyMaterialSetEntries(mtst, min_var, FNV.Hash32(base_variant), hash_salt);
                    }

                    // Then makes sure a variant 0 entry set exists, copied from the lowest variant
                    // when the minimum is not already 0.
                    min_var = mtst.Entries.Min(x => x.VariantId);
                    if (min_var != 0)
                    {
                        CopyMaterialSetEntries(mtst, min_var, 0, hash_salt);
                    }
                    

                    // The new variant's entries are copied from the base variant. Each copy's
                    // diffuse texture is cloned to a new key with both high bits set, so the
                    // swatch has its own texture. The alpha map is pointed at that same key.
                    if (!mtst.Entries.Any(x => x.VariantId == FNV.Hash32(new_objd.MaterialVariant)))
                    {
                        var entries = CopyMaterialSetEntries(mtst, base_variant, new_objd.MaterialVariant, hash_salt);
                        foreach (var entry in entries)
                        {
                            var mtrl = (MaterialDefinition)entry.Material.Resource;
                            if (mtrl.Material.DiffuseMap is { Texture: not null })
                            {
                                mtrl.Material.DiffuseMap.Texture.Key.Set(CloneResourceKey(
                                    mtrl.Material.DiffuseMap.Texture.Key,
                                    resource_provider,
                                    hash_salt,
                                    renumber: true,
                                    result));

                                if (mtrl.Material.AlphaMap is { Texture: not null })
                                {
                                    mtrl.Material.AlphaMap.Texture.Key.Set(mtrl.Material.DiffuseMap.Texture.Key);
                                }
                                // A colour-blended terrain texture also gets its listed textures
                                // cloned, as in CloneMaterial.
                                if (mtrl.Material.DiffuseMap.Texture.Key.Type == ColorBlendedTerrainResource.Type)
                                {
                                    var tptr = result.FindKey(mtrl.Material.DiffuseMap.Texture.Key);
                                    if (tptr != null)
                                    {
                                        var od_resource = result.FetchResource<ColorBlendedTerrainResource>(tptr);
                                        foreach (var tex2 in od_resource.Textures)
                                        {
                                            tex2.Set(CloneResourceKey(
                                                tex2,
                                                resource_provider,
                                                hash_salt,
                                                renumber: true,
                                                result));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // The source thumbnail is copied from resource_provider and renumbered with both high bits
        // set.
        if (catalog.ThumbnailInstance != 0)
        {
            var thumb = resource_provider.Find(DSTImageResource.Type, catalog.ThumbnailInstance)?.Data<DSTImageResource>()?.Copy();
            if (thumb != null)
            {
                CloneResource(thumb, hash_salt, true, result);
                new_catalog.ThumbnailInstance = thumb.Key.Instance;
            }
        }

        // Both keys are forced to new_instance. With low_instance this is masked to 28 bits and
        // the group high bit is cleared; otherwise both high bits are set.
        CloneResource(new_catalog, hash_salt, true, result, low_instance, low_instance, new_instance);
        CloneResource(new_objd, hash_salt, true, result, low_instance, low_instance, new_instance);
        return new_objd;
    }

    /// <summary>
    /// Clones the object at instance from the game into result. The steps are: thumbnail, strings,
    /// icon, rig, slot, models with their materials, textures, lights and cutouts, footprints, and
    /// finally the definition and catalog. Under CloneAll, each other swatch of the same prototype
    /// also gets a definition and catalog that share the cloned links. swatchable reports whether
    /// any mesh used a material set.
    /// </summary>
    public static void CloneObj(IDBPFPackage result, string hash_salt, CloneObjectOptions opts, IStringTableCache global_stbl, IResourceProvider game, Sims4FileTable game_filetable, ulong instance, string creator, out bool swatchable)
    {
        var original_object_def = game.Find(ObjectDefinitionResource.Type, instance).Data<ObjectDefinitionResource>();
        var original_object_catalog = game.Find(ObjectCatalogResource.Type, instance).Data<ObjectCatalogResource>();
        // This hash of the object's name becomes the shared prototype ID of the cloned swatches
        // when renumbering.
        var hashed_instance = FNV.Hash64(original_object_def.Name + hash_salt);

        // These are the file-table entries that share the object's prototype ID, one per swatch.
        // The first one is cloned in full as the master.
        var object_all_instances = game_filetable
            .ObjectItems.Where((x) => x.PrototypeId == original_object_catalog.PrototypeId.ToString("X16"))
            .Distinct().ToArray();

        var package_stbl = new StringTable();
        swatchable = false;

        var cutouts = GetAllCutoutInfo(game);
        var mtbl = new CutoutInfoTableResource();
        // The cutout table gathers the copied cutout entries of cloned models and is written near
        // the end.
        mtbl.Key.Instance = FNV.Hash64(hash_salt + "_MTBL");

        // This is the base instance for Sequential numbering. It advances by one per cloned
        // object, so the definition and catalog of one swatch share the same instance.
        ulong current_instance = FNV.Hash64(hash_salt + "_OBJ");

        var master_instance = object_all_instances.FirstOrDefault();

        var new_catalog = game.FindAll(instance: master_instance.Instance, type: ObjectCatalogResource.Type).FirstOrDefault().Data<ObjectCatalogResource>().Copy();
        var new_objd = game.FindAll(instance: master_instance.Instance, type: ObjectDefinitionResource.Type).FirstOrDefault().Data<ObjectDefinitionResource>().Copy();


        // The thumbnail link is kept only when the image was copied; in every other case it is
        // cleared.
        if (opts.CloneThumbnails && new_catalog.ThumbnailInstance != 0)
        {
            var thumb = game.Find(DSTImageResource.Type, new_catalog.ThumbnailInstance)?.Data<DSTImageResource>()?.Copy();
            if (thumb != null)
            {
                var thumb_link = CloneResource(thumb, hash_salt, opts.Renumber, result);
                new_catalog.ThumbnailInstance = thumb_link.Instance;
            }
            else
            {
                new_catalog.ThumbnailInstance = 0;
            }
        }
        else
        {
            new_catalog.ThumbnailInstance = 0;
        }

        // These are the variant hashes of all swatches. CloneMaterialSet keeps only set entries
        // with one of these variants, or variant 0.
        var data = object_all_instances.Select((objectContentMetadata) => game.FindAll(instance: objectContentMetadata.Instance, type: ObjectDefinitionResource.Type)
            .FirstOrDefault().Data<ObjectDefinitionResource>()).Select(objd => FNV.Hash32(objd.MaterialVariant)).ToList();
        
        if (opts.Renumber)
        {
            new_catalog.PrototypeId = hashed_instance;
        }

        // Only the root is used from this result. The salt is passed as the ts suffix.
        var name_root = GetNameRootFromObjectName(new_objd.Name, creator, hash_salt);
        // master_variant keeps the variant name from before the rename, so CloneModel can move the
        // master's material entries from it to the new name.
        var master_variant = new_objd.MaterialVariant;
        if (opts.Renumber)
        {
            UpdateObjectSwatchNames(result, new_objd, name_root, opts.CloneAll);
        }
        

        // Name and description are read from the game tables by their old hashes. They are rekeyed
        // with the salt when renumbering and written to a package string table under the new
        // hashes.
        if (opts.CloneString)
        {
            var name_val = global_stbl.GetValue(new_catalog.Common.NameHash);
            var desc_val = global_stbl.GetValue(new_catalog.Common.DescriptionHash);
            if (opts.Renumber)
            {
                new_catalog.Common.NameHash = FNV.Hash32(name_val + hash_salt + "_NAME");
                new_catalog.Common.DescriptionHash = FNV.Hash32(desc_val + hash_salt + "_DESC");
            }
            package_stbl[new_catalog.Common.NameHash] = name_val;
            package_stbl[new_catalog.Common.DescriptionHash] = desc_val;
            // The input is a 32-bit hash, so the top-byte mask leaves it unchanged.
            var stbl_instance = GetLocalStringTableInstance(FNV.Hash32(hash_salt + "_STBL"));
            package_stbl.Key.Instance = stbl_instance;
            StringTableManager.FixLanguageSTBL(result, stbl_instance, package_stbl);
        }

        // Icon keys of type 0 are dropped. The rest are cloned with the group's high bit cleared,
        // and the definition's list is replaced only when at least one key remains.
        if (opts.CloneIcon && new_objd.Icon != null)
        {
            var icon_links = new_objd.Icon.Where(x => x.Type != 0).ToArray();
            if (icon_links.Any())
            {
                var new_icons = new List<IResourceKey>();
                foreach (var other_icon in icon_links)
                {
                    new_icons.Add(CloneResourceKey(
                        other_icon,
                        game,
                        hash_salt,
                        opts.Renumber,
                        result,
                        true));
                }

                new_objd.Icon = new_icons;
            }

        }

        // Rig keys are handled the same way as icon keys.
        if (opts.CloneRig && new_objd.Rig != null)
        {
            var rig_links = new_objd.Rig.Where(x => x.Type != 0).ToArray();
            if (rig_links.Any())
            {
                var new_rigs = new List<IResourceKey>();
                foreach (var other_icon in rig_links)
                {
                    new_rigs.Add(CloneResourceKey(
                        other_icon,
                        game,
                        hash_salt,
                        opts.Renumber,
                        result,
                        true));
                }

                new_objd.Rig = new_rigs;
            }
        }

        // Slot keys are handled the same way as icon keys.
        if (opts.CloneSlot && new_objd.Slot != null)
        {
            var slot_links = new_objd.Slot.Where(x => x.Type != 0).ToArray();
            if (slot_links.Any())
            {
                var new_slots = new List<IResourceKey>();
                foreach (var other_icon in slot_links)
                {
                    new_slots.Add(CloneResourceKey(
                        other_icon,
                        game,
                        hash_salt,
                        opts.Renumber,
                        result,
                        true)); 
                }

                new_objd.Slot = new_slots;
            }
        }
        
        var new_models = new_objd.Model;
        if (new_models != null)
        {
            // The walk runs when either models or textures are cloned, since materials and their
            // textures are reached through the model.
            if (opts.CloneModel || opts.CloneTextures)
            {
                new_models = new_models.Where(x => x.Type != 0).ToList();
                var cloned_links = new List<IResourceKey>();
                foreach (var model_block in new_models)
                {
                    // Finds the first cutout entry, across all game cutout tables, whose model ID
                    // matches this model's instance.
                    var cutout_block = cutouts.Where(x =>
                        x.Entries.Any(y => y.ModelId == model_block.Instance)).Select(x =>
                        x.Entries.FirstOrDefault(y => y.ModelId == model_block.Instance)).FirstOrDefault();

                    var link_resource = game.Find(model_block);
                    var new_model = link_resource?.Data<Model>()?.Copy();
                    if (new_model != null)
                    {
                        // CloneModel edits the model copy in place and sets swatchable when any
                        // mesh uses a material set.
                        CloneModel(opts, game, ref swatchable, new_model, result, hash_salt, master_variant, new_objd,
                            data);

                        if (opts.CloneLite)
                        {
                            var light_res = game
                                .FindAll(type: LightResource.Type, instance: model_block.Instance)
                                .FirstOrDefault();
                            if (light_res != null)
                            {
                                // A light resource with the model's instance is copied and
                                // renumbered from that same instance, so it keeps matching the new
                                // model instance.
                                CloneResource(light_res.Data<BasicResource>().Copy(), hash_salt,
                                    opts.Renumber, result, true);
                            }
                        }

                        if (opts.CloneModel)
                        {
                            // Only here does the model become a package resource. Its key is
                            // renumbered with the group high bit cleared, and the new key is
                            // collected for the definition.
                            cloned_links.Add(CloneResource(new_model, hash_salt, opts.Renumber, result, true));
                            if (cutout_block != null)
                            {
                                // The cutout entry is copied and pointed at the new model instance
                                // for the package's own cutout table.
                                cutout_block = cutout_block.Copy();
                                cutout_block.ModelId = new_model.Key.Instance;
                                mtbl.Entries.Add(cutout_block);
                            }

                            // Thumbnail-extra and cutout resources that share the model's instance
                            // are copied too. Renumbered from the same value with the same salt,
                            // they keep sharing the new instance.
                            var tn_extra = game.FindAll(type: ThumbnailExtra1Resource.Type, instance: model_block.Instance)
                                .FirstOrDefault();
                            if (tn_extra != null)
                            {
                                CloneResource(tn_extra.Data<BasicResource>().Copy(), hash_salt,
                                    opts.Renumber, result, true);
                            }
                            var tn_extra2 = game.FindAll(type: ThumbnailExtra2Resource.Type, instance: model_block.Instance)
                                .FirstOrDefault();
                            if (tn_extra2 != null)
                            {
                                CloneResource(tn_extra2.Data<BasicResource>().Copy(), hash_salt,
                                    opts.Renumber, result, true);
                            }
                            var cutout_extra = game.FindAll(type: ModelCutoutResource.Type, instance: model_block.Instance)
                                .FirstOrDefault();
                            if (cutout_extra != null)
                            {
                                CloneResource(cutout_extra.Data<BasicResource>().Copy(), hash_salt,
                                    opts.Renumber, result, true);
                            }
                        }

                    }
                }

                // The cloned keys replace the list only under CloneModel. With textures only, the
                // definition keeps the models it links.
                if (opts.CloneModel)
                {
                    new_objd.Model = cloned_links;
                }
            }
        }

        // Footprints are copied from game and renumbered with both high bits set, and the
        // definition then links the new keys.
        if (opts.CloneFootprint && new_objd.Footprint != null)
        {
            var foot_links = new_objd.Footprint.Where(x => x.Type != 0).ToArray();
            if (foot_links.Any())
            {
                var new_foots = new List<IResourceKey>();
                foreach (var other_icon in foot_links)
                {
                    var clone_fp_res = game.Find(other_icon).Data<FootprintResource>().Copy();
                    CloneResource(clone_fp_res, hash_salt, opts.Renumber, result);

                    new_foots.Add(new ResourceKey(clone_fp_res.Key));
                }

                new_objd.Footprint = new_foots;
            }
        }

        // Every resource of any type at the variant thumbnail instance is cloned. The hash ends up
        // as the instance of the last clone, and all clones share that instance when renumbered
        // from the same value.
        if (opts.CloneIcon && new_catalog.Common.VariantThumbImageHash > 0)
        {
            foreach (var image_source in game.FindAllByInstance(new_catalog.Common.VariantThumbImageHash))
            {
                var variant_data = image_source.Data<BasicResource>().Copy();
                var variant_thumb = CloneResource(variant_data, hash_salt, opts.Renumber, result, true);
                new_catalog.Common.VariantThumbImageHash = variant_thumb.Instance;
            }
        }

        if (opts.CloneDefinition)
        {
            // Definition and catalog share the original instance, so even without Sequential they
            // hash to the same new instance. LowInstance selects 28-bit masking and a cleared
            // group high bit.
            CloneResource(new_objd, hash_salt, opts.Renumber, result, opts.LowInstance, opts.LowInstance, opts.Sequential ? current_instance : null);
        }

        if (opts.CloneCatalog)
        {
            CloneResource(new_catalog, hash_salt, opts.Renumber, result, opts.LowInstance, opts.LowInstance, opts.Sequential ? current_instance : null);
        }

        current_instance++;

        if (opts.Renumber && new_catalog.Common.PackID != 0)
        {
            // Under renumbering, items that come from a pack follow the setting for hiding the
            // pack icon.
            new_catalog.Common.PackFlags.HidePackIcon = Settings.Default.HidePackIconForStandalones;
        }

        // Variant hashes already cloned. A later swatch whose variant was already seen is skipped.
        var added_variants = new HashSet<uint>();
        added_variants.Add(FNV.Hash32(new_objd.MaterialVariant));
        if (opts.CloneAll)
        {
            
            foreach (var instance_object in object_all_instances.Where(x => x.Instance != master_instance.Instance))
            {


                // Each remaining swatch is read from game by its own instance. Its material
                // variant is kept, and only its name changes.
                var new_def = game.FindAll(instance: instance_object.Instance, type: ObjectDefinitionResource.Type).FirstOrDefault().Data<ObjectDefinitionResource>().Copy();
                var variant = FNV.Hash32(new_def.MaterialVariant);
                if (added_variants.Contains(variant))
                {
                    continue;
                }
                added_variants.Add(variant);
                var new_catalog_item = game.FindAll(instance: instance_object.Instance, type: ObjectCatalogResource.Type).FirstOrDefault().Data<ObjectCatalogResource>().Copy();

                if (opts.Renumber)
                {
                    // Swatches share the master's new prototype ID and string hashes, so they
                    // appear as one item with several colours.
                    new_catalog_item.PrototypeId = hashed_instance;
                    new_catalog_item.Common.NameHash = new_catalog.Common.NameHash;
                    new_catalog_item.Common.DescriptionHash = new_catalog.Common.DescriptionHash;
                }
                
                // Thumbnails follow the same rules as the master's.
                if (opts.CloneThumbnails && new_catalog_item.ThumbnailInstance != 0)
                {
                    var thumb = game.Find(DSTImageResource.Type, new_catalog_item.ThumbnailInstance)?.Data<DSTImageResource>()?.Copy();
                    if (thumb != null)
                    {
                        var thumb_link = CloneResource(thumb, hash_salt, opts.Renumber, result);
                        new_catalog_item.ThumbnailInstance = thumb_link.Instance;
                    }
                    else
                    {
                        new_catalog_item.ThumbnailInstance = 0;
                    }
                }
                else
                {
                    new_catalog_item.ThumbnailInstance = 0;
                }
                
                if (opts.Renumber)
                {
                    UpdateObjectSwatchNames(result, new_def, name_root, opts.CloneAll);
                }

                // Each extra swatch reuses the master's already cloned links, so all swatches
                // share one set of models, rigs, slots, icons and footprints.
                new_def.Icon = new_objd.Icon.Copy();
                new_def.Model = new_objd.Model.Copy();
                new_def.Rig = new_objd.Rig.Copy();
                new_def.Slot = new_objd.Slot.Copy();
                new_def.Footprint = new_objd.Footprint.Copy();



                if (opts.CloneIcon && new_catalog_item.Common.VariantThumbImageHash > 0)
                {
                    foreach (var image_source in game.FindAllByInstance(new_catalog_item.Common.VariantThumbImageHash))
                    {
                        var variant_data = image_source.Data<BasicResource>();
                        var variant_thumb = CloneResource(variant_data, hash_salt, opts.Renumber, result, true);
                        new_catalog_item.Common.VariantThumbImageHash = variant_thumb.Instance;
                    }
                }



                if (opts.Renumber && new_catalog_item.Common.PackID != 0)
                {
                    new_catalog_item.Common.PackFlags.HidePackIcon = Settings.Default.HidePackIconForStandalones;
                }


                if (opts.CloneDefinition)
                {
                    // With Sequential, this swatch gets the next instance after the master's.
                    CloneResource(new_def, hash_salt, opts.Renumber, result, opts.LowInstance, opts.LowInstance, opts.Sequential ? current_instance : null);
                }

                if (opts.CloneCatalog)
                {
                    CloneResource(new_catalog_item, hash_salt, opts.Renumber, result, opts.LowInstance, opts.LowInstance, opts.Sequential ? current_instance : null);
                }

                current_instance++;
            }
        }

        // The cutout table is written only if some cloned model had an entry and the option is on.
        if (mtbl.Entries.Count > 0 && opts.CloneMtbl)
        {
            CloneResource(mtbl, hash_salt, opts.Renumber, result);
            foreach (var cutout in mtbl.Entries)
            {
                if (cutout.BaseFileNameHash > 0 && opts.CloneCutouts)
                {
                    // The base cutout image is stored under the model's new instance.
                    var b = game.Find(DSTImageResource.Type, cutout.BaseFileNameHash);
                    if (b != null)
                    {
                        var basic = b.Data<BasicResource>().Copy();
                        basic.Key.Instance = cutout.ModelId;
                        result.Add(basic, DBPFCompressionType.Zlib);
                    }

                    

                    // Up to 100 tile images, with suffixes _0_0_f through _9_9_f, are looked up by
                    // hashing each suffix onto the base hash. Each one found is stored under the
                    // same suffix hashed onto the model instance.
                    var interval_y = 10;
                    var interval_x = 10;
                    for (int i = 0; i < interval_y; i++)
                    {
                        for (int j = 0; j < interval_x; j++)
                        {
                            var postamble = $"_{i}_{j}_f";
                            var filehash_src = FNV.Hash64(cutout.BaseFileNameHash, postamble);
                            var inst_inst = game.Find(DSTImageResource.Type, filehash_src);
                            if (inst_inst != null)
                            {
                                var inst = inst_inst.Data<BasicResource>().Copy();
                                inst.Key.Instance = FNV.Hash64(cutout.ModelId, postamble);
                                result.Add(inst, DBPFCompressionType.Zlib);
                            }
                        }
                    }

                    
                    // The entry then names the model instance as its base, which matches the
                    // images just added.
                    cutout.BaseFileNameHash = cutout.ModelId;
                }
            }


        }
    }

    /// <summary>
    /// Parsed cutout tables, cached per provider. Entries are never removed, so each provider's
    /// tables are read once per process.
    /// </summary>
    private static Dictionary<IResourceProvider, CutoutInfoTableResource[]> cutoutCache = new Dictionary<IResourceProvider, CutoutInfoTableResource[]>();
    public static CutoutInfoTableResource[] GetAllCutoutInfo(IResourceProvider game)
    {
        if (!cutoutCache.TryGetValue(game, out var res))
        {
            var list = new List<CutoutInfoTableResource>();
            foreach (var _res in game.FindAllByType(CutoutInfoTableResource.Type))
            {
                // A table that fails to parse is logged and left out. Because the list is cached,
                // it is not tried again.
                try
                {
                    if (_res.Data<CutoutInfoTableResource>() is { } data)
                    {
                        list.Add(data);
                    }
                }
                catch (Exception e)
                {
                    BRADATOLog.Instance.Log(e);
                }
            }

            res = list.ToArray();
            cutoutCache[game] = res;
        }

        return res;
    }

    /// <summary>
    /// Clones the material of every mesh in every LOD. When clone_model is set, it also renumbers
    /// each mesh's material, buffer, format, skin and scale links and the LOD link, and adds
    /// Delayed ones to result.
    /// </summary>
    public static void CloneModel(IResourceProvider game, ref bool swatchable, Model model, IDBPFPackage result, string hash_salt, string original_variant, string main_variant, List<uint> variants, bool renumber, bool clone_textures = true, bool clone_model = true, bool clone_all = false, bool externalize = false)
    {
        foreach (var lod in model.Lods)
        {
            // An embedded LOD block is edited in place. Otherwise a copy is fetched from game by
            // key.
            var real_model_block = lod.Model.Resource as ModelLOD ?? game.Find(lod.Model.Resource.Key).Data<ModelLOD>().Copy();
            foreach (var mesh in real_model_block.Meshes)
            {
                var true_material = mesh.Material.Resource;
                if (true_material is MaterialDefinition single_mtrl)
                {
                    CloneMaterial(game, result, hash_salt, single_mtrl, renumber, clone_textures);
                }
                else if (true_material is MaterialSet mtst)
                {
                    // Any mesh with a material set marks the object as swatchable.
                    swatchable = true;
                    CloneMaterialSet(game, result, hash_salt, mtst, renumber, original_variant, main_variant, clone_all, variants, clone_textures);
                }

                if (clone_model)
                {
                    CloneLinkedResource(mesh.Material, hash_salt, renumber, result);
                    if (externalize)
                    {
                        // When externalizing, the index and vertex buffers take the LOD block's
                        // group, and their links are made Delayed so they are added as separate
                        // resources.
                        mesh.IndexBuffer.Resource.Key.Group = real_model_block.Key.Group;
                        mesh.VertexBuffer.Resource.Key.Group = real_model_block.Key.Group;
                    }
                    CloneLinkedResource(mesh.VertexBuffer, hash_salt, renumber, result, externalize: externalize);
                    CloneLinkedResource(mesh.IndexBuffer, hash_salt, renumber, result, externalize: externalize);
                
                    CloneLinkedResource(mesh.VertexFormat, hash_salt, renumber, result);
                    CloneLinkedResource(mesh.SkinController, hash_salt, renumber, result);
                    CloneLinkedResource(mesh.ScaleOffsets, hash_salt, renumber, result);
                }
            }
            if (clone_model)
            {
                // The LOD link is made to hold the processed block before it is renumbered, so the
                // copy fetched from game is the one that gets added.
                lod.Model.Resource = real_model_block;
                CloneLinkedResource(lod.Model, hash_salt, renumber, result);
            }
        }
    }
    /// <summary>
    /// Performs the same steps as the overload above, with flags taken from opts and the master
    /// definition's current variant name as the target variant.
    /// </summary>
    public static void CloneModel(CloneObjectOptions opts, IResourceProvider game, ref bool swatchable, Model model, IDBPFPackage result, string hash_salt, string original_variant, ObjectDefinitionResource master_objd, List<uint> variants)
    {
        foreach (var lod in model.Lods)
        {
            var real_model_block = lod.Model.Resource as ModelLOD ?? game.Find(lod.Model.Resource.Key).Data<ModelLOD>().Copy();
            foreach (var mesh in real_model_block.Meshes)
            {
                var true_material = mesh.Material.Resource;
                if (true_material is MaterialDefinition single_mtrl)
                {
                    CloneMaterial(game, result, hash_salt, single_mtrl, opts.Renumber, opts.CloneTextures);
                }
                else if (true_material is MaterialSet mtst)
                {
                    swatchable = true;
                    CloneMaterialSet(game, result, hash_salt, mtst, opts.Renumber, original_variant, master_objd.MaterialVariant, opts.CloneAll, variants, opts.CloneTextures);
                }

                if (opts.CloneModel)
                {
                    CloneLinkedResource(mesh.Material, hash_salt, opts.Renumber, result);
                    if (opts.Externalize)
                    {
                        mesh.IndexBuffer.Resource.Key.Group = real_model_block.Key.Group;
                        mesh.VertexBuffer.Resource.Key.Group = real_model_block.Key.Group;
                    }

                    CloneLinkedResource(mesh.VertexBuffer, hash_salt, opts.Renumber, result, externalize: opts.Externalize);
                    CloneLinkedResource(mesh.IndexBuffer, hash_salt, opts.Renumber, result, externalize: opts.Externalize);

                    CloneLinkedResource(mesh.VertexFormat, hash_salt, opts.Renumber, result);
                    CloneLinkedResource(mesh.SkinController, hash_salt, opts.Renumber, result);
                    CloneLinkedResource(mesh.ScaleOffsets, hash_salt, opts.Renumber, result);
                }
            }
            if (opts.CloneModel)
            {
                lod.Model.Resource = real_model_block;
                CloneLinkedResource(lod.Model, hash_salt, opts.Renumber, result);
            }
        }
    }

    /// <summary>
    /// Returns true when any material-set entry in the given models still links target_texture in
    /// any texture field. Variant 0 and material_variant are left out of the search.
    /// </summary>
    public static bool FindUsages(IDBPFPackage result, Model[] models, string material_variant, IResourceKey target_texture)
    {
        return models.SelectMany(
                x => x.Lods, (modl, model_lod_entry) =>
                    model_lod_entry.Model.Resource as ModelLOD ?? result.FetchResource<ModelLOD>(model_lod_entry.Model.Resource.Key))
            .SelectMany(lod => lod.Meshes,
                (lod, model_mesh) => new { lod, model_mesh })
            .Where(a => a.model_mesh.Material.Resource is MaterialSet)
            .Select(a => (MaterialSet)a.model_mesh.Material.Resource)
            .SelectMany(mtst => mtst.Entries.Where(x =>
                    x.VariantId > 0 && x.VariantId != FNV.Hash32(material_variant)),
                (mtst, entry) => (MaterialDefinition)entry.Material.Resource)
            .SelectMany(definition =>
                    definition.Material.Items.Where(x => x.Texture != null), (definition, data) => data)
            .Any(data => data.Texture.Key.Equals(target_texture));
    }

    /// <summary>
    /// Fills the textures of each set's variant 0 entries from the first nonzero variant present in
    /// that set, matching entries by state.
    /// </summary>
    public static void RelinkFakeObjectSwatch(IDBPFPackage result)
    {
        // Stops when any definition in the package has no variant name.
        if (result.FindAllByType(ObjectDefinitionResource.Type).Select(result.FetchResource<ObjectDefinitionResource>).Any(x => string.IsNullOrEmpty(x.MaterialVariant)))
        {
            return;
        }

        var models = result.FindAllByType(Model.Type).Select(result.FetchResource<Model>).ToArray();
        foreach (var modl in models)
        {
            foreach (var model_lod_entry in modl.Lods)
            {
                var model_block = model_lod_entry.Model.Resource as ModelLOD ??
                                  result.FetchResource<ModelLOD>(result.FindKey(model_lod_entry.Model.Resource.Key));
                foreach (var model_mesh in model_block.Meshes.Where(x => x.Material.Resource is MaterialSet))
                {
                    var mtst = (MaterialSet)model_mesh.Material.Resource;
                    // The first distinct nonzero variant in the set is the source. It is 0 when
                    // none exists, and then variant 0 entries match themselves.
                    var variants= mtst.Entries.Where(x => x.VariantId != 0).Select(x => x.VariantId).Distinct().FirstOrDefault();
                    foreach (var empty_entry in mtst.Entries.Where(x => x.VariantId == 0))
                    {
                        // Entries are matched by state ID. A state without a counterpart is left
                        // as it is.
                        var fill_entry = mtst.Entries.FirstOrDefault(x => x.VariantId == variants && x.StateId == empty_entry.StateId);
                        if (fill_entry != null)
                        {
                            var empty_mtrl = empty_entry.Material.Resource as MaterialDefinition;
                            var full_mtlr = fill_entry.Material.Resource as MaterialDefinition;
                            if (empty_mtrl != null && full_mtlr != null)
                            {
                                // Only fields that already hold a texture are refilled, each from
                                // the same field of the source entry.
                                foreach (var empty_field in empty_mtrl.Material.Items.Where(x => x.Texture != null))
                                {
                                    var copy_field =
                                        full_mtlr.Material.Items.FirstOrDefault(x =>
                                            x.Field == empty_field.Field && x.Texture != null);
                                    if (copy_field != null)
                                    {
                                        empty_field.Texture = copy_field.Texture;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Removes one swatch and the material-set entries of its variant. Diffuse textures that no
    /// other nonzero variant still uses are removed too, and then variant 0 is refilled. Nothing
    /// happens when the definition is absent.
    /// </summary>
    public static void DeleteObjectSwatch(IDBPFPackage result, ulong instance)
    {
        var objd_ptr = result.FindByTypeAndInstance(ObjectDefinitionResource.Type, instance).FirstOrDefault();
        if (objd_ptr == null)
        {
            return;
        }
        // The catalog is expected at the same instance as the definition.
        var catalog_ptr = result.FindByTypeAndInstance(ObjectCatalogResource.Type, instance).FirstOrDefault();
        var catalog = result.FetchResource<ObjectCatalogResource>(catalog_ptr);
        // The variant thumbnail image is found by its instance, read from the catalog before the
        // catalog is removed.
        var thumb_ptr = result.FindByTypeAndInstance(DSTImageResource.Type, catalog.Common.VariantThumbImageHash).FirstOrDefault();
        if (thumb_ptr != null)
        {
            result.Remove(thumb_ptr);
        }

        var objd = result.FetchResource<ObjectDefinitionResource>(objd_ptr);
        // Every resource with this instance is removed, not only the definition and the catalog.
        foreach (var other in result.FindAllByInstance(instance).ToArray())
        {
            result.Remove(other);
        }



        // Only models that the deleted definition links are searched, so models of other objects
        // in the package stay untouched.
        var all_models = result.FindAllByType(Model.Type).Where(x => objd.Model.Any(y => y.Equals(x))).Select(result.FetchResource<Model>).ToArray();
        foreach (var modl in all_models.ToArray())
        {
            foreach (var model_lod_entry in modl.Lods)
            {
                var model_block = model_lod_entry.Model.Resource as ModelLOD ?? result.FetchResource<ModelLOD>(model_lod_entry.Model.Resource.Key);
                foreach (var model_mesh in model_block.Meshes)
                {
                    if (model_mesh.Material.Resource is MaterialSet mtst)
                    {
                        // Entries of the deleted swatch's variant are removed. A diffuse texture
                        // is removed as well, unless another nonzero variant's material still
                        // links it.
                        foreach (var entry in mtst.Entries.Where(x => x.VariantId == FNV.Hash32(objd.MaterialVariant)).ToArray())
                        {
                            mtst.Entries.Remove(entry);
                            var mtrl = (MaterialDefinition)entry.Material.Resource;

                            

                            if (mtrl.Material.DiffuseMap is { Texture: not null })
                            {
                                if (!FindUsages(result, all_models, objd.MaterialVariant, mtrl.Material.DiffuseMap.Texture.Key))
                                {
                                    result.Remove(mtrl.Material.DiffuseMap.Texture.Key);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        
        try
        {
            // Afterwards, variant 0 entries are refilled from the first remaining variant.
            RelinkFakeObjectSwatch(result);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Typed wrapper that passes typeof(T) to the overload below and casts its result.
    /// </summary>
    public static T CloneCatalogResource<T>(IResourceProvider game_files,IStringTableCache global_stbl, IDBPFPackage result, ulong instance, string hash_salt, CloneRenumberOption renumber_option, bool include_variant_thumb = true, Settings settings = null) where T : ISwatchResource
    {
        return (T)CloneCatalogResource(typeof(T), game_files, global_stbl, result, instance, hash_salt, renumber_option, include_variant_thumb, settings);
    }
    
    /// <summary>
    /// Copies one catalog item of any type from the game files into result. The renumber option
    /// decides whether the key is kept, whether strings are rekeyed, whether the prototype changes,
    /// and which thumbnails come along.
    /// </summary>
    public static ISwatchResource CloneCatalogResource(Type resource_type, IResourceProvider game_files,IStringTableCache global_stbl, IDBPFPackage result, ulong instance, string hash_salt, CloneRenumberOption renumber_option, bool include_variant_thumb = true, Settings settings = null)
    {
        settings ??= Settings.Default;
        // The resource type must expose a public static field named Type, inherited fields
        // included, that holds its type ID. It is read by reflection.
        var type_field = resource_type.GetField("Type", BindingFlags.FlattenHierarchy | BindingFlags.Static | BindingFlags.Public);
        if (type_field == null)
        {
            throw new Exception($"Type {resource_type} does not have a TypeID field.");
        }
        var type_id = (uint)type_field.GetValue(null);
        // renumber is true only for Override, which keeps the original key. Every other option
        // gives the copy a new key below.
        var renumber = renumber_option == CloneRenumberOption.Override;
        var standalone = renumber_option == CloneRenumberOption.Standalone;

        var other = ((ISwatchResource)game_files.Find(type_id, instance).Data(resource_type)).Copy();
        
        // The salted hash of the decimal instance always has bit 63 set.
        var new_instance =  FNV.Hash64($"SWATCH_{instance}{hash_salt}") | InstanceHighBit;

        if (standalone)
        {
            // Standalone also rehashes the prototype ID with the salt.
            other.PrototypeId = FNV.Hash32(hash_salt + other.PrototypeId);
        }
        
        if (!renumber)
        {
            // The group becomes exactly 0x80000000, replacing any group the item had, and the
            // thumbnail link is cleared.
            other.Key.Group = GroupHighBit;
            if (other is ColumnResource)
            {
                // Column resources have their top byte cleared, which also clears bit 63.
                new_instance &= 0x00FFFFFFFFFFFFFF;
            }
            other.Key.Instance = new_instance;
            other.ThumbnailInstance = 0;
        }

        // Strings are looked up unless the option is AddSwatch. Items cloned with the same salt
        // share one string table.
        if (other is ICatalogNameDescription nd && renumber_option != CloneRenumberOption.AddSwatch)
        {
            var name_value = global_stbl.GetValue(nd.NameKey);
            var desc_value = global_stbl.GetValue(nd.DescKey);

            var stbl_instance = GetLocalStringTableInstance(FNV.Hash64($"STBL{hash_salt}"));
            
            var stbl_key = new ResourceKey(StringTable.Type, GroupHighBit, stbl_instance);
            // Items cloned with one salt share this table, so a later item adds its strings to it.
            var stbl = result.FindKey(stbl_key) is { } stbl_entry ? result.FetchResource<StringTable>(stbl_entry) : new StringTable(stbl_key);
            // Outside Override, name and description get salted hashes and their text is stored
            // under them.
            if (renumber_option != CloneRenumberOption.Override)
            {
                nd.NameKey = FNV.Hash32(($"{nd.NameKey}{hash_salt}"));
                nd.DescKey = FNV.Hash32(($"{nd.DescKey}{hash_salt}"));
                stbl[nd.NameKey] = name_value;
                stbl[nd.DescKey] = desc_value;
                result.Add(stbl, DBPFCompressionType.Zlib);
                StringTableManager.FixLanguageSTBL(result, stbl.Key.Instance, stbl, true);
            }
        }

        if (other is IPackID pid)
        {
            // The pack icon is hidden only for Standalone copies of items from a pack, and only
            // when the setting is on.
            if (renumber_option != CloneRenumberOption.AddSwatch && settings.HidePackIconForStandalones && standalone && pid.PackID != 0)
            {
                pid.PackFlags.HidePackIcon = true;
            }
        }

        // Only Override copies the variant thumbnail. With renumbering off, its keys stay as they
        // are in the game. The other options drop the link.
        if (include_variant_thumb && other.VariantThumbnailInstance > 0 && renumber_option == CloneRenumberOption.Override)
        {
            foreach (var image_source in game_files.FindAllByInstance(other.VariantThumbnailInstance))
            {
                var variant_data = image_source.Data<BasicResource>();
                if (variant_data != null)
                {
                    var variant_thumb = CloneResource(variant_data.Copy(), hash_salt, !renumber, result, true);
                    other.VariantThumbnailInstance = variant_thumb.Instance;
                }
                else
                {
                    other.VariantThumbnailInstance = 0;
                }
            }
        }
        else if (renumber_option != CloneRenumberOption.Override)
        {
            other.VariantThumbnailInstance = 0;
        }
        result.Add(other, DBPFCompressionType.Zlib);
        // Items that are not Override also get the buy/build thumbnails in groups 0 to 3 at the
        // old instance. renumber is false in this branch, so each thumbnail takes the item's new
        // instance.
        if (other is IBuyBuildCatalogResource && renumber_option != CloneRenumberOption.Override)
        {
            for (uint i = 0; i < 4; i++)
            {
                var image = game_files.Find(BuyBuildThumbnailResource.Type, i, instance);
                if (image != null)
                {
                    var found = image.Data<BuyBuildThumbnailResource>().Copy();
                    if (!renumber)
                    {
                        found.Key.Instance = other.Key.Instance;
                    }
                    result.Add(found, DBPFCompressionType.Zlib);
                }
            }
        }
        return other;
    }
}
