/*
 * Clones a fence catalog resource into a package under keys derived from a salt, and clones every
 * model it references along with those models' materials. Clone gets the renumbered fence resource
 * from the base class. It then sends each single model key and each model-list key through
 * CloneModelKey, which finds the model in the game files and calls CloneModel. If the renumbered
 * model is already in the result package, CloneModel only adds material entries for the new
 * variant through CloneVariant; otherwise it copies the whole model. Cutout table entries collect
 * in one shared table, which is added only when non-empty.
 */
namespace SolneNia.Shared.ViewModels.BuildBuy.Fences;

using System.Collections.Generic;
using System.Linq;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;

class FencePrototype : BuyBuildPrototypeBase
{
    /// <summary>
    /// Keeps the low 28 bits of the instance, shifts them up four bits and ORs in the group. For
    /// example, group 0x1 and instance 0x12345678 give 0x2345678 &lt;&lt; 4 = 0x23456780, then
    /// 0x23456781; the top four instance bits are lost.
    /// </summary>
    public override uint DetermineGroupNumber (uint group, ulong instance) {
        return group | (uint)((instance & 0xFFFFFFF) << 4);
    }
    
    public FencePrototype (IResourceProvider gameFiles, FenceContentMetadata meta) 
        : base(gameFiles, meta, FenceResource.Type)
    {
    }
    
    /// <summary>
    /// In Override mode the clone keeps the original keys and material variant; otherwise the
    /// variant is a hash of the salt plus "_VARIANT", so the same salt always yields the same
    /// variant.
    /// </summary>
    public override void Clone(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options) { 
        bool override_key = options.Mode == CloneRenumberOption.Override;
        var provider = new PackageResourceProvider(result);
        var resource = CloneCommon<FenceResource>(result, hash_salt, options);
        // The cloned fence resource's key is placed in group zero whatever group it had.
        resource.Key.Group = 0;
        var opt = new SolneNia.Core.CloneObjectOptions();
        if (override_key)
            opt.Renumber = false;
        var og_variant = resource.MaterialVariant;
        var new_variant = og_variant;
        if (options.Mode != CloneRenumberOption.Override)
            new_variant = FNV.Hash32(hash_salt + "_VARIANT");
        IResourceHandle original_model_handle = null;
        // The game's cutout tables are read once and shared by every model call below, and
        // new_mtbl collects the entries from all of those calls.
        var game_mtbl = CloneEngine.GetAllCutoutInfo(this.game_files);
        var new_mtbl = new CutoutInfoTableResource();
        // Each call rewrites the key in place to point at the cloned model, so the fence resource
        // ends up referencing the package copies.
        CloneModelKey(result, hash_salt, opt, og_variant, new_variant, original_model_handle, game_mtbl, new_mtbl, resource.ModelKey1);
        CloneModelKey(result, hash_salt, opt, og_variant, new_variant, original_model_handle, game_mtbl, new_mtbl, resource.ModelKey2);
        CloneModelKey(result, hash_salt, opt, og_variant, new_variant, original_model_handle, game_mtbl, new_mtbl, resource.ModelKey3);
        CloneModelKey(result, hash_salt, opt, og_variant, new_variant, original_model_handle, game_mtbl, new_mtbl, resource.ModelKey4);
        CloneModelKey(result, hash_salt, opt, og_variant, new_variant, original_model_handle, game_mtbl, new_mtbl, resource.ModelKey5);
        CloneModelKey(result, hash_salt, opt, og_variant, new_variant, original_model_handle, game_mtbl, new_mtbl, resource.ModelKey6);
        CloneModelKey(result, hash_salt, opt, og_variant, new_variant, original_model_handle, game_mtbl, new_mtbl, resource.ModelKey7);
        CloneModelKeyList(result, hash_salt, opt, og_variant, new_variant, original_model_handle, game_mtbl, new_mtbl, resource.ModelList1);
        CloneModelKeyList(result, hash_salt, opt, og_variant, new_variant, original_model_handle, game_mtbl, new_mtbl, resource.ModelList2);
        CloneModelKeyList(result, hash_salt, opt, og_variant, new_variant, original_model_handle, game_mtbl, new_mtbl, resource.ModelList3);
        CloneModelKeyList(result, hash_salt, opt, og_variant, new_variant, original_model_handle, game_mtbl, new_mtbl, resource.ModelList4);
        // The slot key is cloned with the same renumber setting as the models.
        CloneEngine.CloneResourceKey(resource.SlotKey, game_files, hash_salt, opt.Renumber, result);
        // A cutout table is written only if at least one model had a game cutout entry and
        // CloneMtbl was set.
        if (new_mtbl.Entries.Any())
            result.Add(new_mtbl, DBPFCompressionType.Zlib);
        // The variant is stored only after all models are cloned, which lets the material work
        // above select entries by the original variant.
        resource.MaterialVariant = new_variant;
    }
    
    /// <summary>
    /// Passes each entry's key to CloneModelKey, which updates it in place; an empty sequence does
    /// nothing.
    /// </summary>
    void CloneModelKeyList(IDBPFPackage result, string hash_salt, CloneObjectOptions clone_options,
        uint original_variant, uint variant, IResourceHandle model_handle,
        CutoutInfoTableResource[] game_mtbl, CutoutInfoTableResource new_mtbl,
        IEnumerable<BuildModelEntry> ml) {
        foreach (var m in ml)
            CloneModelKey(result, hash_salt, clone_options, original_variant, variant, model_handle, game_mtbl, new_mtbl, m.Key);
    }
    
    /// <summary>
    /// A key whose Type is zero is treated as an empty slot and skipped. A key whose model is not
    /// in the game files is left unchanged. The method returns the handle it found, or the handle
    /// it was given when the slot is empty.
    /// </summary>
    IResourceHandle CloneModelKey(IDBPFPackage result, string hash_salt, CloneObjectOptions clone_options,
        uint original_variant, uint variant, IResourceHandle model_handle,
        CutoutInfoTableResource[] game_mtbl, CutoutInfoTableResource new_mtbl,
        IResourceKey m1) {
        if (m1.Type > 0) {
            model_handle = game_files.Find(m1);
            var model = model_handle?.Data<Model>();
            if (model != null) {
                var cl = CloneModel(clone_options, game_files, model,
                    result, hash_salt, original_variant, variant,
                    game_mtbl, new_mtbl);
                m1.Set(new ResourceKey(cl.Key));
            }
        }
        return model_handle;
    }
    
    public static ShaderField[] OmittedShaderFields = new [] { 
        ShaderField.FloorCubeMap, ShaderField.FloorGridMap, ShaderField.AlphaMap,
        ShaderField.DirtOverlay, ShaderField.CubeEnvMap, ShaderField.CubeMapTex
    };
    
    /// <summary>
    /// Runs when the model was already cloned into the result. It walks the original and cloned
    /// LODs and meshes by matching index, so both must have the same counts. For each mesh whose
    /// material is a material set on both sides, it adds copies of the original variant's entries
    /// under the new variant.
    /// </summary>
    public void CloneVariant(CloneObjectOptions clone_options, IResourceProvider game_files,
                                 Model model_original, Model model_clone,
                                 IDBPFPackage result, string hash_salt,
                                 uint original_variant, uint new_variant) {
        
        var provider = new CompositeResourceProvider() {
            new PackageResourceProvider(result), // our result is first because we may have a new version with the new variant now
            game_files,
        };
        
        for (int i = 0; i < model_original.Lods.Count; i++) {
            ModelLODEntry lod_og = model_original.Lods[i], lod_new = model_clone.Lods[i];
            
            // A LOD may be held inline or only as a key; the original is resolved from the game
            // files, and the clone through the provider so the package copy wins.
            var mesh_og = lod_og.Model.Resource as ModelLOD ?? game_files.Find(lod_og.Model.Resource.Key).Data<ModelLOD>();
            var mesh_new = lod_new.Model.Resource as ModelLOD ?? provider.Find(lod_new.Model.Resource.Key).Data<ModelLOD>();
            
            for (int j = 0; j < mesh_og.Meshes.Count; j++) {
                var m_og = mesh_og.Meshes[j];
                var m_new = mesh_new.Meshes[j];
                
                var mat_og = m_og.Material.Resource as MaterialSet;
                var mat_new = m_new.Material.Resource as MaterialSet;
                
                if (mat_og != null && mat_new != null) {
                    // Only entries for the original variant are copied; entries for other variants
                    // stay as they are.
                    var entries_og = mat_og.Entries.Where(x => x.VariantId == original_variant).ToArray();
                    // Gathers the distinct diffuse texture keys of the original variant, so an
                    // alpha map can be recognized as reusing one of them.
                    var existing_diffuse_maps = entries_og.Select(x => x.Material.Resource).OfType<MaterialDefinition>()
                        .SelectMany(x => x.Material.Items)
                        .Where(x => x.Field == ShaderField.DiffuseMap)
                        .Select(x => x.Texture.Key).Distinct().ToArray();
                    
                    
                    foreach (var m_og_set in entries_og) {
                        // The entry is copied before its variant id changes, which leaves the
                        // original variant's entry untouched.
                        var m_new_set = m_og_set.Copy();
                        m_new_set.VariantId = new_variant;
                        var material_def = m_new_set.Material.Resource as MaterialDefinition;
                        if (material_def != null) {
                            CloneEngine.CloneMaterial(game_files, result, hash_salt, material_def, clone_options.Renumber, clone_options.CloneTextures, null);
                            // the alpha map somehow doesn't always show up,
                            // so we just set it to the diffuse map
                            if (material_def.Material?.AlphaMap?.Texture != null &&
                                existing_diffuse_maps.Contains(material_def.Material.AlphaMap.Texture.Key)) {
                                material_def.Material.AlphaMap = material_def.Material.DiffuseMap;
                            }
                            // Entries whose material is not a material definition are not added to
                            // the new variant.
                            mat_new.Entries.Add(m_new_set);
                        }
                    }
                    // Sorting after the additions keeps the new variant's entries in the set's
                    // variant order.
                    mat_new.SortVariants();
                }
            }
        }
    }
    
    public Model CloneModel(CloneObjectOptions clone_options, IResourceProvider game_files,
                                 Model model_original, IDBPFPackage result, string hash_salt,
                                 uint original_variant, uint new_variant,
                                 CutoutInfoTableResource[] game_mtbl, CutoutInfoTableResource package_mtbl) { 

        var result_provider = new PackageResourceProvider(result);
        // Works out the key the clone would have, so an earlier clone of the same model in this
        // package is reused instead of duplicated.
        var model_renumbered_key = CloneEngine.RenumberResourceKey(model_original.Key, hash_salt, renumber: clone_options.Renumber);
        var model_renumbered_handle = result.FindKey(model_renumbered_key);
        
        if (model_renumbered_handle != null) {
            var clone = result.FetchResource<Model>(model_renumbered_handle);
            CloneVariant(clone_options, game_files, model_original, clone, result, hash_salt, original_variant, new_variant);
            return clone;
        }
        
        // The copy is renumbered and added to the result; its LOD entries are edited below before
        // the method returns it.
        var model_copy = model_original.Copy();
        CloneEngine.CloneResource(model_copy, hash_salt, clone_options.Renumber, result, true);
        foreach (var lod_entry in model_copy.Lods) {
            // An inline LOD is edited directly; one held only by key is fetched from the game
            // files and copied so the game data is not changed.
            var lod = lod_entry.Model.Resource as ModelLOD ?? game_files.Find(lod_entry.Model.Resource.Key).Data<ModelLOD>().Copy();
            foreach (var mesh in lod.Meshes) {
                var material_resource = mesh.Material.Resource;
                if (material_resource is MaterialDefinition md)
                    CloneEngine.CloneMaterial(game_files, result, hash_salt, md, clone_options.Renumber, clone_options.CloneTextures, null);
                else if (material_resource is MaterialSet ms)
                    CloneEngine.CloneMaterialSet(game_files, result, hash_salt, ms, clone_options, original_variant);
                
                // Linked buffers, formats and controllers are cloned only when CloneModel is set;
                // otherwise the copy keeps pointing at the game's mesh data.
                if (clone_options.CloneModel) {
                    CloneEngine.CloneLinkedResource(mesh.Material, hash_salt, clone_options.Renumber, result);
                    // When externalizing, the index and vertex buffers take the LOD's group before
                    // they are cloned, so they are written under that group.
                    if (clone_options.Externalize) {
                        mesh.IndexBuffer.Resource.Key.Group = lod.Key.Group;
                        mesh.VertexBuffer.Resource.Key.Group = lod.Key.Group;
                    }
                    CloneEngine.CloneLinkedResource(mesh.VertexBuffer, hash_salt, clone_options.Renumber, result, clone_options.CloneModel, clone_options.Externalize);
                    CloneEngine.CloneLinkedResource(mesh.IndexBuffer, hash_salt, clone_options.Renumber, result, clone_options.CloneModel, clone_options.Externalize);
                    CloneEngine.CloneLinkedResource(mesh.VertexFormat, hash_salt, clone_options.Renumber, result);
                    CloneEngine.CloneLinkedResource(mesh.SkinController, hash_salt, clone_options.Renumber, result);
                    CloneEngine.CloneLinkedResource(mesh.ScaleOffsets, hash_salt, clone_options.Renumber, result);
                }
            }
            
            if (clone_options.CloneModel) {
                // The resolved or copied LOD is attached to the entry before it is cloned, so the
                // clone carries the mesh edits made above.
                lod_entry.Model.Resource = lod;
                CloneEngine.CloneLinkedResource(lod_entry.Model, hash_salt, clone_options.Renumber, result);
            }
        }
        
        if (clone_options.CloneLite) {
            // Takes the first light resource whose instance matches the original model, if there
            // is one.
            var lite = game_files.FindAll(type: Data.IO.BuyBuild.Lights.LightResource.Type, instance: model_original.Key.Instance).FirstOrDefault();
            if (lite != null) {
                var clone = lite.Data<BasicResource>().Copy();
                CloneEngine.CloneResource(clone, hash_salt, clone_options.Renumber, result);
            }
        }
        
        if (clone_options.CloneFootprint) {
            // Takes the first footprint with the original model's instance, cloned in the same way
            // as the light.
            var footprint = game_files.FindAll(type: FootprintResource.Type, instance: model_original.Key.Instance).FirstOrDefault();
            if (footprint != null) {
                var clone = footprint.Data<BasicResource>().Copy();
                CloneEngine.CloneResource(clone, hash_salt, clone_options.Renumber, result);
            }
        }
        
        if (clone_options.CloneMtbl) {
            // Finds the first game cutout table that has an entry for the original model instance,
            // takes that entry and copies it.
            var entry = game_mtbl
                .Where(x => x.Entries.Any(y => y.ModelId == model_original.Key.Instance))
                .Select(x => x.Entries.FirstOrDefault(y => y.ModelId == model_original.Key.Instance))
                .FirstOrDefault()
                ?.Copy();
            if (entry != null) {
                // The copied entry is pointed at the clone's instance before it is added to the
                // shared package table.
                entry.ModelId = model_copy.Key.Instance;
                package_mtbl.Entries.Add(entry);
            }
        }
        
        return model_copy;
    }
}
