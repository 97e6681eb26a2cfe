/*
 * Copies a platform object into a package, then clones the model and trim it points to and
 * repoints its keys at the clones. Clone drives the work. It calls CloneModel, which either copies
 * the model with its LODs, meshes, materials, lights, footprint and cutout entry, or, when a model
 * with the renumbered key is already in the package, adds a new material variant to it through
 * CloneVariant. Cutout entries for cloned models collect in one table, which Clone adds to the
 * package only if it holds entries. The platform's material variant id is rehashed from the salt
 * unless the mode is Override.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.BuyBuild.Lights;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.ViewModels.BuildBuy;
using System;
using System.Linq;

namespace SolneNia.Shared.ViewModels.BuildBuy.Platforms
{
    class PlatformPrototype : BuyBuildPrototypeBase
    {
        public static ShaderField[] OmittedShaderFields = new ShaderField[]
        {
            ShaderField.FloorCubeMap, 
            ShaderField.FloorGridMap, 
            ShaderField.AlphaMap,
            ShaderField.DirtOverlay,
            ShaderField.CubeEnvMap,
            ShaderField.CubeMapTex
        };

        public override uint DetermineGroupNumber(uint group, ulong instance)
        {
            // Keeps the low 28 bits of the instance, shifts them up four bits and ORs in the
            // group, so the result uses all 32 bits. For example, instance 0x12345678 with group
            // 0x3 gives 0x02345678 << 4 = 0x23456780, and ORing in the group gives 0x23456783. Any
            // group bits above the lowest four mix with the shifted instance bits.
            return (uint)((instance & 0x0FFFFFFF) << 4) | group;
        }

        public PlatformPrototype(IResourceProvider gameFiles, PlatformContentMetadata meta)
            : base(gameFiles, meta, PlatformResource.Type)
        {

        }

        public override void Clone(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
        {
            // Override mode keeps the original keys and the original variant id instead of
            // deriving new ones from the salt.
            bool override_strategy = options.Mode == CloneRenumberOption.Override;
            var package_files = new PackageResourceProvider(result);
            var plat = CloneCommon<PlatformResource>(result, hash_salt, options);
            // The cloned platform resource is always placed in group 0.
            plat.Key.Group = 0;
            var clone_options = new CloneObjectOptions();
            if (override_strategy)
                clone_options.Renumber = false;

            var original_variant = plat.MaterialVariant;
            var new_variant = original_variant;
            // The variant id is an FNV-32 hash of the salt plus a suffix, so the same salt always
            // gives the same new variant id.
            if (options.Mode != CloneRenumberOption.Override)
                new_variant = FNV.Hash32(hash_salt + "_VARIANT");

            // Cutout tables from the game are searched by CloneModel, and entries for cloned
            // models are gathered into package_mtbl.
            var game_mtbl = CloneEngine.GetAllCutoutInfo(game_files);
            var package_mtbl = new CutoutInfoTableResource();

            // A key type of zero is treated as "no model linked", so nothing is cloned for it.
            if (plat.ModelKey.Type > 0)
            {
                var tgi = game_files.Find(plat.ModelKey);
                var model_original = tgi?.Data<Model>();
                if (model_original != null)
                {
                    // Returns either a fresh clone or a model already in the package with the same
                    // renumbered key, so the platform points to one shared model.
                    var model_clone = CloneModel(clone_options, game_files,
                        model_original, result,
                        hash_salt, original_variant, new_variant,
                        game_mtbl, package_mtbl);

                    plat.ModelKey = new ResourceKey(model_clone.Key);
                }
            }
            if (plat.TrimKey.Type > 0)
            {
                var tgi = game_files.Find(plat.TrimKey);
                if (tgi != null)
                {
                    var trim_clone = tgi.Data<TrimResource>();
                    // The trim key is renumbered with the same salt and the same Renumber flag as
                    // the other resources, so repeated clones map to the same key.
                    var clone_key_trim = CloneEngine.RenumberResourceKey(trim_clone.Key, hash_salt, clone_options.Renumber);
                    var trim_resource_ptr = package_files.Find(clone_key_trim);
                    // The trim, its material set and the model materials are added only the first
                    // time, which stops a second clone with this salt from adding them again.
                    if (trim_resource_ptr == null)
                    {
                        // add new resource
                        var trim_new = trim_clone.Copy();
                        trim_new.Key.Set(new ResourceKey(clone_key_trim));
                        result.Add(trim_new, DBPFCompressionType.Zlib);

                        // clone materialset if it exists
                        var mat_set = game_files.Find(trim_clone.MaterialSet);
                        if (mat_set != null)
                        {
                            // Works on a copy of the game's material set, so the game-side
                            // resource is not changed when it is renumbered.
                            var mat_set_res = mat_set.Data<MaterialSet>()?.Copy();
                            CloneEngine.CloneMaterialSet(game_files, result, hash_salt, mat_set_res, clone_options, original_variant);
                            // This call passes true for renumbering, regardless of
                            // clone_options.Renumber.
                            CloneEngine.CloneResource(mat_set_res, hash_salt, true, result);
                            trim_new.MaterialSet = mat_set_res.Key;
                        }

                        // attach materials to linked model
                        if (plat.ModelKey.Type > 0)
                        {
                            // Looks the model up in the package, not the game files, so it finds
                            // the clone made above. If no model was cloned, the lookup yields null
                            // and this step is skipped.
                            var plat_model = package_files.Find(plat.ModelKey)?.Data<Model>();
                            if (plat_model != null)
                            {
                                // Only LOD entries whose linked resource is already loaded as a
                                // ModelLOD are visited.
                                foreach (var mlod in plat_model.Lods.Where((ModelLODEntry x) => x.Model.Resource is ModelLOD).Select((ModelLODEntry x) => x.Model.Resource as ModelLOD))
                                {
                                    foreach (var mesh in mlod.Meshes)
                                    {
                                        if (mesh.Material?.Resource is MaterialSet)
                                        {
                                            // Each mesh material set is cloned from a copy, and
                                            // the trim key's instance is passed as the last
                                            // argument.
                                            CloneEngine.CloneResource(mesh.Material.Resource.Copy() as MaterialSet, hash_salt, clone_options.Renumber, result,
                                                true, false, new ResourceKey(clone_key_trim).Instance);
                                        }
                                    }
                                }
                            }
                        }

                    }

                    // The platform is repointed to the cloned trim key even when the trim was
                    // already in the package.
                    plat.TrimKey = new ResourceKey(clone_key_trim);
                }
            }
            // An empty cutout table is never written to the package.
            if (package_mtbl.Entries.Any())
                result.Add(package_mtbl, DBPFCompressionType.Zlib);

            // Assigned last, because every cloning step above needs original_variant to select the
            // material entries.
            plat.MaterialVariant = new_variant;
        }

        /// <summary>
        /// Adds new_variant entries to the material sets of a model that is already cloned. It
        /// pairs LODs and meshes of the original and the clone by index, so the clone must have at
        /// least as many LODs and meshes as the original.
        /// </summary>
        public void CloneVariant(CloneObjectOptions clone_options, IResourceProvider game_files,
            Model model_original, Model model_clone,
            IDBPFPackage result, string hash_salt,
            uint original_variant, uint new_variant)
        {
            // The composite provider covers both the output package and the game files, so
            // clone-side LODs stored only in the package can still be resolved.
            var lookupProvider = new CompositeResourceProvider(null, false)
            {
                new PackageResourceProvider(result), game_files
            };
            for (int i = 0, count = model_original.Lods.Count; i < count; i++)
            {
                var lod_original = model_original.Lods[i];
                var lod_clone = model_clone.Lods[i];
                // An LOD link that is not loaded as a ModelLOD is resolved by key from the game
                // files.
                var mlod_original = lod_original.Model.Resource as ModelLOD ?? game_files.Find(lod_original.Model.Resource.Key).Data<ModelLOD>();
                var mlod_clone = lod_clone.Model.Resource as ModelLOD ?? lookupProvider.Find(lod_clone.Model.Resource.Key).Data<ModelLOD>();
                for (int j = 0, submeshcount = mlod_original.Meshes.Count; j < submeshcount; j++)
                {
                    var mesh_original = mlod_original.Meshes[j];
                    var mesh_clone = mlod_clone.Meshes[j];
                    if (mesh_original.Material.Resource is MaterialSet set_original && 
                        mesh_clone.Material.Resource is MaterialSet set_clone)
                    {
                        // Materialsets in MLODs may refer to the original entries
                        var mtstentries = set_original.Entries.Where(x => x.VariantId == original_variant).ToArray();
                        // Collects the distinct diffuse texture keys used by the original variant.
                        // These are used to detect alpha maps that share a texture with a diffuse
                        // map.
                        var diffuseMaps = mtstentries.Select(x => x.Material.Resource).OfType<MaterialDefinition>()
                            .SelectMany(x => x.Material.Items)
                            .Where(x => x.Field == ShaderField.DiffuseMap)
                            .Select(x => x.Texture.Key)
                            .Distinct()
                            .ToArray();

                        foreach (var mtst in mtstentries)
                        {
                            var newmtst = mtst.Copy();
                            // The copied entry is relabelled with the new variant id before it is
                            // added to the cloned set.
                            newmtst.VariantId = new_variant;
                            var mat = newmtst.Material.Resource as MaterialDefinition;
                            if (mat != null)
                            {
                                CloneEngine.CloneMaterial(game_files, result, hash_salt, mat, clone_options.Renumber, clone_options.CloneTextures);
                                
                                // When the alpha map uses a texture that also serves as a diffuse
                                // map, it is replaced with this material's diffuse map after
                                // cloning, so both point to the same texture.
                                bool diffuse_ref_clone = mat.Material?.AlphaMap?.Texture != null && diffuseMaps.Contains(mat.Material.AlphaMap.Texture.Key);
                                if (diffuse_ref_clone)
                                    mat.Material.AlphaMap = mat.Material.DiffuseMap;

                                // Entries whose material is not a MaterialDefinition are left out
                                // of the cloned set.
                                set_clone.Entries.Add(newmtst);
                            }
                        }
                        // Sorts the set after all new entries are appended.
                        set_clone.SortVariants();
                    }
                }
            }
        }

        public Model CloneModel(CloneObjectOptions clone_options, IResourceProvider game_files, Model model_original, IDBPFPackage result, string hash_salt,
            uint original_variant, uint new_variant, CutoutInfoTableResource[] game_mtbl, CutoutInfoTableResource package_mtbl)
        {
            {
                // If the renumbered model key is already in the package, that model is reused and
                // only the new variant is added, instead of cloning the geometry again.
                var cloned_key = CloneEngine.RenumberResourceKey(model_original.Key, hash_salt, clone_options.Renumber);
                var existing_resource = result.FindKey(cloned_key);
                if (existing_resource != null)
                {
                    var model_existing = result.FetchResource<Model>(existing_resource);
                    CloneVariant(clone_options, game_files, model_original, model_existing, 
                        result, hash_salt, original_variant, new_variant);
                    
                    return model_existing;
                }
            }
            
            // A fresh clone starts from a copy of the game model and is added to the package under
            // its renumbered key.
            var model_clone = model_original.Copy();
            CloneEngine.CloneResource(model_clone, hash_salt, clone_options.Renumber, result);

            foreach (var lod_clone in model_clone.Lods)
            {
                // Despite its name, this is the LOD copy that gets edited and later attached to
                // the clone. An unloaded link is fetched from the game files and copied first.
                var mlod_original = lod_clone.Model.Resource as ModelLOD ?? game_files.Find(lod_clone.Model.Resource.Key).Data<ModelLOD>().Copy();
                foreach (var mesh_clone in mlod_original.Meshes)
                {
                    var material = mesh_clone.Material.Resource;
                    // Materials are cloned whatever the CloneModel flag is. Geometry links are
                    // cloned only when CloneModel is set.
                    if (material is MaterialDefinition definition)
                        CloneEngine.CloneMaterial(game_files, result, hash_salt, definition, clone_options.Renumber, clone_options.CloneTextures);
                    else if (material is MaterialSet set)
                        CloneEngine.CloneMaterialSet(game_files, result, hash_salt, set, clone_options, original_variant);

                    if (clone_options.CloneModel)
                    {
                        CloneEngine.CloneLinkedResource(mesh_clone.Material, hash_salt, clone_options.Renumber, result, true);
                        if (clone_options.Externalize)
                        {
                            // With Externalize, the buffers take the LOD's group before they are
                            // cloned, so their cloned keys follow that group.
                            mesh_clone.IndexBuffer.Resource.Key.Group = mlod_original.Key.Group;
                            mesh_clone.VertexBuffer.Resource.Key.Group = mlod_original.Key.Group;
                        }
                        CloneEngine.CloneLinkedResource(mesh_clone.VertexBuffer, hash_salt, clone_options.Renumber, result, true, clone_options.Externalize);
                        CloneEngine.CloneLinkedResource(mesh_clone.IndexBuffer, hash_salt, clone_options.Renumber, result, true, clone_options.Externalize);
                        CloneEngine.CloneLinkedResource(mesh_clone.VertexFormat, hash_salt, clone_options.Renumber, result, true);
                        CloneEngine.CloneLinkedResource(mesh_clone.SkinController, hash_salt, clone_options.Renumber, result, true);
                        CloneEngine.CloneLinkedResource(mesh_clone.ScaleOffsets, hash_salt, clone_options.Renumber, result, true);
                    }
                }
                if (clone_options.CloneModel)
                {
                    // The edited LOD is attached to the clone before its link is cloned, so the
                    // package receives the edited LOD.
                    lod_clone.Model.Resource = mlod_original;
                    CloneEngine.CloneLinkedResource(lod_clone.Model, hash_salt, clone_options.Renumber, result, true);
                }
            }

            if (clone_options.CloneLite)
            {
                // Lights are matched to the model by instance only, and the first match is taken.
                var lights = game_files.FindAll(type: LightResource.Type, instance: model_original.Key.Instance).FirstOrDefault();
                if (lights != null)
                {
                    var lights_clone = lights.Data<BasicResource>().Copy();
                    CloneEngine.CloneResource(lights_clone, hash_salt, clone_options.Renumber, result);
                }
            }
            if (clone_options.CloneFootprint)
            {
                // The footprint is matched the same way, by the model's instance, using the first
                // hit.
                var footprint = game_files.FindAll(type: FootprintResource.Type, instance: model_original.Key.Instance).FirstOrDefault();
                if (footprint != null)
                {
                    var footprint_clone = footprint.Data<BasicResource>().Copy();
                    CloneEngine.CloneResource(footprint_clone, hash_salt, clone_options.Renumber, result);
                }
            }
            if (clone_options.CloneMtbl)
            {
                // Takes the first cutout entry whose model id equals the original model instance,
                // searching the tables in order, and works on a copy of it.
                var mtbl_model = game_mtbl.Where(x => x.Entries.Any(y => y.ModelId == model_original.Key.Instance)).Select(x => x.Entries.FirstOrDefault(y => y.ModelId == model_original.Key.Instance)).FirstOrDefault()?.Copy();
                if (mtbl_model != null)
                {
                    // Retargets the copied cutout entry at the cloned model's instance before it
                    // is queued in the package table.
                    mtbl_model.ModelId = model_clone.Key.Instance;
                    package_mtbl.Entries.Add(mtbl_model);
                }
            }
            return model_clone;
        }
    }
}
