/*
 * Clones a foundation object into a target package by copying its base data, then its three model
 * references, then its trim and the trim's material set, plus any cutout table entries the models
 * have. CloneModel gives a model a new key and clones its LOD meshes, materials, buffers, light
 * and footprint resources, and cutout entries. When a model with the new key is already in the
 * package, CloneModel instead calls CloneVariant to add new-variant material entries to that
 * existing clone. Clone shares one local cutout table across all three CloneModel calls and writes
 * it once at the end. The models are cloned before the trim, so the trim step can find the cloned
 * base model in the package.
 */
using Serilog;
using System;
using System.Linq;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.BuyBuild.Lights;
using SolneNia.Data.Util;
using SolneNia.Shared;

namespace SolneNia.ViewModels.BuildBuy
{
    /// <summary>
    /// Foundation build/buy prototype, constructed from foundation metadata and tied to the
    /// foundation resource type.
    /// </summary>
    public class FoundationPrototype : BuyBuildPrototypeBase
    {
        /// <summary>
        /// Packs the low 28 bits of the instance into bits 4–31 and ORs the group into the result.
        /// For example, instance 0x123456789 masks to 0x03456789 and shifts to 0x34567890, and with
        /// group 0x1 the result is 0x34567891. Group bits above bit 3 mix with the instance bits
        /// rather than being kept apart.
        /// </summary>
        public override uint DetermineGroupNumber(uint group, ulong instance)
        {
            var hashMask = (instance & 0xfffffff) << 4;
            return (uint)hashMask | group;
        }

        /// <summary>
        /// Passes the foundation resource type to the base, which CloneCommon works against.
        /// </summary>
        public FoundationPrototype(IResourceProvider gameFiles, FoundationContentMetadata meta) : base(gameFiles, meta, FoundationResource.Type)
        {
        }

        
        /// <summary>
        /// Relies on CloneCommon to write the main resource and return it; the model, trim and
        /// variant fields are then rewritten on that returned object.
        /// </summary>
        public override void Clone(
            IDBPFPackage result,
            string hash_salt,
            BuyBuildCloneOptions options)
        {
            // Override mode keeps the original keys. Every clone call below receives
            // option.Renumber, and that flag is false in this mode.
            var isOverride = options.Mode == CloneRenumberOption.Override;

            // Wraps the output package so lookups see resources already added during this clone.
            // This lets the trim step detect a trim that was already written and find the cloned
            // base model.
            var localResult = new PackageResourceProvider(result);

            // base data
            var main = base.CloneCommon<FoundationResource>(result, hash_salt, options);

            var option = new CloneObjectOptions();
            if (isOverride)
            {
                option.Renumber = false;
            }

            // Both variant arguments passed to CloneModel come from the main resource's
            // MaterialVariant.
            var materialVariant = main.MaterialVariant;
            var originalMaterialVariant = materialVariant;

            // Holds every cutout table in the game files; CloneModel searches them for an entry
            // whose model id matches the source model.
            var allCutout = CloneEngine.GetAllCutoutInfo(game_files);

            // shared cutout table. We want to do this only once, but we can't do it in the constructor
            var localCutout = new CutoutInfoTableResource();
            // The table's instance is an FNV-64 hash of the salt plus a fixed suffix, so one salt
            // always yields the same table key.
            localCutout.Key.Group = CloneEngine.GroupHighBit;
            localCutout.Key.Instance = FNV.Hash64(hash_salt + "_MTBL");

            // Kept outside the if block because the trim step later rewrites material set keys on
            // this cloned model.
            Model meshResultUp = null;
            if (main.ModelResource3.Type > 0)
            {
                var model = game_files.Find(main.ModelResource3)?.Data<Model>();
                if (model != null)
                {
                    meshResultUp = CloneModel(
                        option,
                        game_files,
                        model,
                        result,
                        hash_salt,
                        materialVariant,
                        originalMaterialVariant,
                        allCutout,
                        localCutout);
                    // Points the main resource at the clone's key, so the saved object references
                    // the copied model instead of the game one.
                    main.ModelResource3 = new ResourceKey(meshResultUp.Key);
                }
            }

            // floor
            if (main.ModelResource2.Type > 0)
            {
                var model = game_files.Find(main.ModelResource2)?.Data<Model>();
                if (model != null)
                {
                    var meshResult = CloneModel(
                        option,
                        game_files,
                        model,
                        result,
                        hash_salt,
                        materialVariant,
                        originalMaterialVariant,
                        allCutout,
                        localCutout);
                    main.ModelResource2 = new ResourceKey(meshResult.Key);
                }
            }

            // base mesh
            if (main.ModelResource.Type > 0)
            {
                var model = game_files.Find(main.ModelResource)?.Data<Model>();
                if (model != null)
                {
                    var meshResult1 = CloneModel(
                        option,
                        game_files,
                        model,
                        result,
                        hash_salt,
                        materialVariant,
                        originalMaterialVariant,
                        allCutout,
                        localCutout);
                    main.ModelResource = new ResourceKey(meshResult1.Key);
                }
            }

            // clone trims
            if (main.TrimKey.Type > 0)
            {
                // The trim is looked up in the game files, while its renumbered key is checked
                // against the output package.
                var trims = game_files.Find(main.TrimKey);
                if (trims != null)
                {
                    var resource = trims.Data<TrimResource>();

                    var mixedResourceKey = CloneEngine.RenumberResourceKey(
                        resource.Key,
                        hash_salt,
                        option.Renumber,
                        true);

                    // If a trim with the renumbered key is already in the package, copying and
                    // material work are skipped. The main resource is still pointed at that key
                    // below.
                    var existing = localResult.Find(mixedResourceKey);

                    if (existing == null)
                    {
                        var copy = resource.Copy();
                        // The copy gets the renumbered key before it is added, so the package
                        // never holds a second resource under the game key.
                        copy.Key.Set(new ResourceKey(mixedResourceKey));
                        result.Add(copy, DBPFCompressionType.Zlib);

                        // Material
                        var materialSet = game_files.Find(resource.MaterialSet);
                        if (materialSet != null)
                        {
                            var unpackedMaterialSet = materialSet.Data<MaterialSet>();
                            var materialCopy = unpackedMaterialSet?.Copy();
                            // Clones the material set's contents first, then the set itself; the
                            // trim copy is then pointed at the set's resulting key.
                            CloneEngine.CloneMaterialSet(
                                game_files, result, hash_salt, materialCopy, option, materialVariant);
                            CloneEngine.CloneResource(
                                materialCopy, hash_salt, true, result, true);
                            copy.MaterialSet = materialCopy.Key;
                        }

                        // MODEL REF
                        if (main.ModelResource.Type > 0)
                        {
                            // By this point ModelResource already holds the clone's key, set
                            // earlier in this method, so the lookup goes to the package rather
                            // than the game files.
                            var model = localResult.Find(main.ModelResource)?.Data<Model>();
                            if (model != null)
                            {
                                // This must have been cloned in CloneModel()
                                foreach (var mlod in model.Lods
                                    .Where(x => x.Model.Resource is ModelLOD)
                                    .Select(x => x.Model.Resource as ModelLOD))
                                {
                                    foreach (var mesh in mlod.Meshes)
                                    {
                                        // fix materials again since those might be created or changed
                                        if (mesh.Material?.Resource is MaterialSet)
                                        {
                                            // Each mesh material set is cloned again, this time
                                            // with the trim's instance. The trim's material
                                            // changes above may have created or altered sets the
                                            // meshes refer to.
                                            CloneEngine.CloneResource(
                                                (MaterialSet)mesh.Material.Resource.Copy(),
                                                hash_salt,
                                                option.Renumber,
                                                result,
                                                true,
                                                false,
                                                mixedResourceKey.Instance);
                                        }
                                    }
                                }
                            }
                        }


                        // FIX MATERIALS
                        if (meshResultUp != null)
                        {
                            // Flattens the first model's LODs into the material sets of their
                            // meshes. LODs that are not inline ModelLOD objects, and meshes
                            // without a MaterialSet, are skipped.
                            foreach (var item in meshResultUp.Lods
                                .Select(lod => new { lod, mlod = lod.Model.Resource as ModelLOD })
                                .Where(a => a.mlod != null)
                                .SelectMany(
                                    a => a.mlod.Meshes,
                                    (a, mesh) => new { a, mesh })
                                .Select(a => new { a, mtst = a.mesh.Material.Resource as MaterialSet })
                                .Where(a => a.mtst != null)
                                .Select(a => a.mtst))
                            {
                                // The copy is taken before the instance changes. So the added copy
                                // keeps the set's prior key, while the set inside meshResultUp
                                // takes the trim's instance.
                                var mtst_copy = item.Copy();
                                item.Key.Instance = mixedResourceKey.Instance;
                                result.Add(mtst_copy, DBPFCompressionType.Zlib);
                            }
                        }
                    }

                    // set trim after
                    main.TrimKey = new ResourceKey(mixedResourceKey);
                }
            }

            // add 0x6017E396
            if (localCutout.Entries.Any())
            {
                // Written only when CloneModel added at least one entry, so objects without cutout
                // data get no empty table.
                result.Add(localCutout, DBPFCompressionType.Zlib);
            }

            // restore
            main.MaterialVariant = originalMaterialVariant;
        }

        /// <summary>
        /// Six shader fields grouped as omitted, exposed as a shared static array.
        /// </summary>
        public static ShaderField[] OmittedShaderFields = {
            ShaderField.FloorCubeMap,
            ShaderField.FloorGridMap,
            ShaderField.AlphaMap,
            ShaderField.DirtOverlay,
            ShaderField.CubeEnvMap,
            ShaderField.CubeMapTex
        };

        /// <summary>
        /// Adds material entries for new_variant to an already-cloned model by copying the
        /// original_variant entries mesh by mesh. It walks LODs and meshes by index, so the clone
        /// must have at least as many LODs and meshes as the original.
        /// </summary>
        public void CloneVariant(
            CloneObjectOptions clone_options,
            IResourceProvider game_files,
            Model model_original,
            Model model_clone,
            IDBPFPackage result,
            string hash_salt,
            uint original_variant,
            uint new_variant)
        {
            // Searches the output package before the game files, so LODs that were cloned into the
            // package resolve to their copies.
            var compositeResourceProvider = new CompositeResourceProvider(null)
            {
                new PackageResourceProvider(result),
                game_files
            };

            for (var i = 0; i < model_original.Lods.Count; i++)
            {
                var originalLOD = model_original.Lods[i];
                var cloneLOD = model_clone.Lods[i];
                // An inline LOD resource is used directly; otherwise the LOD is loaded by key from
                // the game files.
                var originalModelLOD = originalLOD.Model.Resource as ModelLOD ?? game_files.Find(originalLOD.Model.Resource.Key).Data<ModelLOD>();
                var cloneModelLOD = cloneLOD.Model.Resource as ModelLOD ?? compositeResourceProvider.Find(cloneLOD.Model.Resource.Key).Data<ModelLOD>();

                for (var j = 0; j < originalModelLOD.Meshes.Count; j++)
                {
                    var originalMesh = originalModelLOD.Meshes[j];
                    var cloneMesh = cloneModelLOD.Meshes[j];

                    var originalMaterial = originalMesh.Material.Resource as MaterialSet;
                    var cloneMaterial = cloneMesh.Material.Resource as MaterialSet;

                    // Meshes where either side lacks a MaterialSet are left unchanged.
                    if (originalMaterial != null && cloneMaterial != null)
                    {
                        var entries = originalMaterial.Entries.Where(x => x.VariantId == original_variant).ToArray();
                        // Collects the distinct diffuse textures used by the original variant.
                        // These are used to spot alpha maps that point at the same texture.
                        var textures = entries.Select(x => x.Material.Resource).OfType<MaterialDefinition>().SelectMany(x => x.Material.Items).Where(x => x.Field == ShaderField.DiffuseMap).Select(x => x.Texture.Key).Distinct().ToArray();

                        foreach (var materialEntry in entries)
                        {
                            // Works on a copy, so the original variant's entry stays in the source
                            // set unchanged.
                            var materialEntryCopy = materialEntry.Copy();
                            materialEntryCopy.VariantId = new_variant;

                            if (materialEntryCopy.Material.Resource is MaterialDefinition material)
                            {
                                // The material is cloned in place on the copied entry. It is added
                                // to the clone only if it is a MaterialDefinition; other entry
                                // types are not carried over.
                                CloneEngine.CloneMaterial(game_files, result, hash_salt, material, clone_options.Renumber, clone_options.CloneTextures);

                                // fix alpha
                                if (material.Material?.AlphaMap?.Texture != null && textures.Contains(material.Material.AlphaMap.Texture.Key))
                                {
                                    // When the alpha map shares a texture with a diffuse map, it
                                    // is set to the cloned material's diffuse map so both refer to
                                    // the same map.
                                    material.Material.AlphaMap = material.Material.DiffuseMap;
                                }

                                cloneMaterial.Entries.Add(materialEntryCopy);
                            }
                        }

                        // sort materials
                        cloneMaterial.SortVariants();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cloned model, which is either newly written to the package or an existing
        /// one extended with a new variant. Lights, footprints and cutout entries are cloned only
        /// on the first call for a given model key.
        /// </summary>
        public Model CloneModel(
           CloneObjectOptions clone_options,
           IResourceProvider game_files,
           Model model_original,
           IDBPFPackage result,
           string hash_salt,
           uint original_variant,
           uint new_variant,
           CutoutInfoTableResource[] game_mtbl,
           CutoutInfoTableResource package_mtbl)
        {
            // check existing
            var cloneResourceKey = CloneEngine.RenumberResourceKey(
                 model_original.Key,
                 hash_salt,
                 clone_options.Renumber,
                 true);

            // Running the same model through again, for example for a second variant, takes this
            // early return.
            var existing = result.FindKey(cloneResourceKey);
            if (existing != null)
            {
                var model_clone = result.FetchResource<Model>(existing);

                // new variant
                CloneVariant(
                    clone_options,
                    game_files,
                    model_original,
                    model_clone,
                    result,
                    hash_salt,
                    original_variant,
                    new_variant);

                return model_clone;
            }

            // The model is copied and written first; its LODs are then changed on that copy.
            var model_copy = model_original.Copy();
            CloneEngine.CloneResource(
                model_copy, hash_salt, clone_options.Renumber, result, true);

            // go through lods and clone the resources there. We can't do any CASP clone for the shared bits, it's simple as that
            foreach (var lod in model_copy.Lods)
            {
                // A LOD loaded by key is copied so that edits to its meshes do not touch the game
                // files' instance.
                var modelLOD = lod.Model.Resource as ModelLOD ?? game_files.Find(lod.Model.Resource.Key).Data<ModelLOD>().Copy();
                foreach (var modelMesh in modelLOD.Meshes)
                {
                    var mesh_resource = modelMesh.Material.Resource;
                    if (mesh_resource is MaterialDefinition materialDefinition)
                    {
                        CloneEngine.CloneMaterial(
                            game_files, result, hash_salt, materialDefinition, clone_options.Renumber, clone_options.CloneTextures);
                    }
                    else if (mesh_resource is MaterialSet materialSet)
                    {
                        // A material set is cloned for original_variant only, through the full
                        // option set.
                        CloneEngine.CloneMaterialSet(game_files, result, hash_salt, materialSet, clone_options, original_variant);
                    }

                    // When CloneModel is off, the meshes keep linking to the original buffers and
                    // LOD; only the materials above are cloned.
                    if (clone_options.CloneModel)
                    {
                        // clone linked resources for loose packed resources
                        CloneEngine.CloneLinkedResource(modelMesh.Material, hash_salt, clone_options.Renumber, result, true, false);

                        // "externalize" buffers
                        if (clone_options.Externalize)
                        {
                            // The buffers take the LOD's group before they are cloned, so the
                            // externalized copies are written under that group.
                            modelMesh.IndexBuffer.Resource.Key.Group = modelLOD.Key.Group;
                            modelMesh.VertexBuffer.Resource.Key.Group = modelLOD.Key.Group;
                        }

                        CloneEngine.CloneLinkedResource(modelMesh.VertexBuffer, hash_salt, clone_options.Renumber, result, true, clone_options.Externalize);
                        CloneEngine.CloneLinkedResource(modelMesh.IndexBuffer, hash_salt, clone_options.Renumber, result, true, clone_options.Externalize);
                        CloneEngine.CloneLinkedResource(modelMesh.VertexFormat, hash_salt, clone_options.Renumber, result, true);
                        CloneEngine.CloneLinkedResource(modelMesh.SkinController, hash_salt, clone_options.Renumber, result, true);
                        CloneEngine.CloneLinkedResource(modelMesh.ScaleOffsets, hash_salt, clone_options.Renumber, result, true);
                    }
                }

                if (clone_options.CloneModel)
                {
                    // clone lod
                    lod.Model.Resource = modelLOD;
                    // Reattaches the edited LOD to the copied model before cloning it, so the
                    // written LOD includes the changes to its meshes.
                    CloneEngine.CloneLinkedResource(lod.Model, hash_salt, clone_options.Renumber, result, true);
                }
            }

            // CloneLite, careful, LGHT by instance
            if (clone_options.CloneLite)
            {
                // Light and footprint resources are matched by the source model's instance, and
                // only the first match is cloned.
                var lght = game_files.FindAll(LightResource.Type, instance: model_original.Key.Instance).FirstOrDefault();
                if (lght != null)
                {
                    var copy = lght.Data<BasicResource>().Copy();
                    CloneEngine.CloneResource(copy, hash_salt, clone_options.Renumber, result, true);
                }
            }

            // CloneFootprint
            if (clone_options.CloneFootprint)
            {
                var copp = game_files.FindAll(FootprintResource.Type, instance: model_original.Key.Instance).FirstOrDefault();
                if (copp != null)
                {
                    var copy = copp.Data<BasicResource>().Copy();
                    CloneEngine.CloneResource(copy, hash_salt, clone_options.Renumber, result, true);
                }
            }

            // Takes the first game cutout table that has an entry for the source model and copies
            // that entry. The copy's model id is moved to the clone's instance and added to the
            // shared table from Clone.
            if (clone_options.CloneMtbl)
            {
                // look for entry in mtbl
                var existing_mtbl = game_mtbl.Where(x => x.Entries.Any(y => y.ModelId == model_original.Key.Instance))
                    .Select(x => x.Entries.FirstOrDefault(y => y.ModelId == model_original.Key.Instance))
                    .FirstOrDefault();
                var cloned_mtbl = existing_mtbl?.Copy();
                if (cloned_mtbl != null)
                {
                    cloned_mtbl.ModelId = model_copy.Key.Instance;
                    package_mtbl.Entries.Add(cloned_mtbl);
                }
            }

            // Clone then stores this model's key in the main resource.
            return model_copy;
        }
    }
}
