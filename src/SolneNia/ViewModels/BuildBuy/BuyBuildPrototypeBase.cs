/*
 * Wraps one build/buy catalog entry's metadata for the catalog UI and copies its resources from
 * the game files into a target package. The UI side exposes name, search text, pack icon and a
 * lazily cached thumbnail and bitmap. Subclasses implement Clone, and the protected helpers do the
 * copying. CloneBuyBuildModelContent clones the catalog resource, then its models through
 * CloneModelKey and CloneModel, then its slots, then its trim through AddTrim and
 * AddTrimMaterials. Every helper reads from game_files, writes into the result package, and
 * renumbers keys with the hash salt, so the same salt gives the same new keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.BuyBuild.Lights;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.ViewModels.BuildBuy
{
    public abstract class BuyBuildPrototypeBase : ViewModelBase, ICatalogItem, ISelectableItem
    {
        protected BuyBuildContentMetadata meta;
        protected IResourceProvider game_files;
        /// <summary>
        /// Lazily filled by Thumbnail and never reset. When no thumbnail is found, an empty
        /// BuyBuildThumbnailResource is cached, so the lookup runs at most once.
        /// </summary>
        protected Sims4Image thumbnail_image;
        /// <summary>
        /// Holds the same array reference as BuyBuildSwatchContent.OmittedShaderFields, so a change
        /// to an element through either name is seen by both.
        /// </summary>
        public static ShaderField[] OmittedShaderFields = BuyBuildSwatchContent.OmittedShaderFields;
        private uint type;
        private string name;
        /// <summary>
        /// Cache for ThumbnailImage. It stays null, and is retried on the next access, while the
        /// thumbnail yields no bitmap.
        /// </summary>
        private IBitmap bmp;
        private bool is_selected;

        public abstract void Clone(IDBPFPackage package, string hash_salt, BuyBuildCloneOptions options);

        /// <summary>
        /// Reads through AppModel.Instance, so the application model must exist before any instance
        /// is constructed, because the constructor resolves Name here.
        /// </summary>
        protected Data.IO.Locale.IStringTableCache global_stbl => AppModel.Instance.GlobalStringTable;

        protected BuyBuildPrototypeBase(IResourceProvider gameFiles, BuyBuildContentMetadata meta, uint type)
        {
            this.meta = meta;
            // Goes through the Name setter, so a newly built object already has IsChanged set and
            // has raised its Name and SearchText notifications.
            Name = global_stbl.GetValue(meta.NameKey);
            game_files = gameFiles;
            this.type = type;
        }

        public IBitmap PackIcon => PackIconCache.GetIcon(game_files, meta.PackID);

        public string Name
        {
            get => name;
            set
            {
                // Ordinal comparison with an early return, so assigning an identical name neither
                // marks the object changed nor raises notifications. SearchText is announced too
                // because it includes Name.
                if (String.Equals(name, value, StringComparison.Ordinal))
                    return;
                name = value;
                IsChanged = true;
                OnPropertyChanged("SearchText");
                OnPropertyChanged("Name");
            }
        }

        public bool IsDebug
        {
            get
            {
                // Only the two exact flag values count as non-debug; any other value, zero
                // included, makes the entry debug.
                if (meta.CatalogFlags == 0x80 || meta.CatalogFlags == 0xA0)
                    return false;
                return true;
            }
        }

        public int SortIndex => 0;

        /// <summary>
        /// Parses the metadata string as hexadecimal, so "1A" gives 26. Text that is not hex throws
        /// FormatException, and more than 16 hex digits throws OverflowException.
        /// </summary>
        public ulong PrototypeId => Convert.ToUInt64(meta.PrototypeId, 16);

        public uint Type => type;

        public uint Group => 0;

        public ulong Instance => (ulong) meta.Instance;

        /// <summary>
        /// The base returns the group unchanged. Thumbnail and CloneThumb pass every thumbnail
        /// group through this, so an override can redirect thumbnail lookups per instance.
        /// </summary>
        public virtual uint DetermineGroupNumber(uint group, ulong instance)
        {
            return group;
        }

        public virtual uint DefaultThumbGroup => 3;

        public virtual Sims4Image Thumbnail
        {
            get
            {
                // Lookup order: first a DST image keyed by ThumbnailHash when it is nonzero, then
                // a BuyBuildThumbnailResource at group 3 (after DetermineGroupNumber) for this
                // instance. If neither is found, an empty resource is used.
                if (thumbnail_image == null)
                {
                    if (meta.ThumbnailHash != 0)
                    {
                        thumbnail_image = game_files
                            .Find(DSTImageResource.Type, (ulong) meta.ThumbnailHash)
                            ?.Data<DSTImageResource>();
                        if (thumbnail_image != null)
                            return thumbnail_image;
                    }

                    IResourceHandle rh =
                        game_files.Find(BuyBuildThumbnailResource.Type, DetermineGroupNumber(3, Instance), Instance);
                    if (rh != null)
                    {
                        thumbnail_image = rh.Data<BuyBuildThumbnailResource>();
                    }
                    else
                    {
                        thumbnail_image = new BuyBuildThumbnailResource();
                    }
                }

                return thumbnail_image;
            }
        }

        /// <summary>
        /// Hashes a text key with 32-bit FNV. For instance 1, property 2 and the default height the
        /// text is "0000000000000001-0000000000000002-0"; height 10 would end in "-A".
        /// </summary>
        public static uint GetMaterialNameHash(ulong catalog_instance, ulong property_id, byte height = 0)
        {
            return FNV.Hash32($"{catalog_instance:X16}-{property_id:X16}-{height:X}");
        }

        public override string ToString()
        {
            // Example: a name "Chair" with instance 0x1F gives "Chair
            // (TTTTTTTT-00000000-000000000000001F)", where the T digits are Type in eight hex
            // digits; Group is always 0.
            return $"{Name} ({Type:X8}-{Group:X8}-{Instance:X16})";
        }

        //ICatalogItem
        public string DisplayName
        {
            get
            {
                // Maps a null package name to an empty string, so the result is never null.
                if (String.IsNullOrEmpty(meta.PackageName))
                    return "";
                return meta.PackageName;
            }
        }

        /// <summary>
        /// Joins the package name, Name, the instance as 16 hex digits and the pack enum's name
        /// with single spaces, dropping null or empty parts so no double spaces appear. An
        /// undefined pack value prints as its number.
        /// </summary>
        public string SearchText => String.Join(
            " ",
            new string[] { meta.PackageName, Name, Instance.ToString("X16"), ((PackID) (short) meta.PackID).ToString() }
                .Where(x =>
                {
                    return !String.IsNullOrEmpty(x);
                }));

        public IBitmap ThumbnailImage
        {
            get
            {
                // Reading Thumbnail here triggers its lazy lookup on first use.
                if (bmp == null && Thumbnail != null)
                {
                    bmp = Thumbnail?.Bitmap;
                }
                return bmp;
            }
        }

        public bool ShowName => false;

        public PackID PackID => (PackID) (short) meta.PackID;

        public bool IsSelected
        {
            get => is_selected;
            set
            {
                if (is_selected == value)
                    return;
                is_selected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public string PackageName => meta.PackageName;
        /// <summary>
        /// Same test as DisplayName: a non-empty package name marks the item as custom content.
        /// </summary>
        public bool IsCC => !string.IsNullOrEmpty(meta.PackageName);
        public int MeshGroups => 0;

        protected virtual T CloneCommon<T>(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
            where T : IBuyBuildCatalogResource
        {
            // Always clones the catalog resource at this item's Instance, passing the game files,
            // the global string table and the renumber mode.
            return CloneEngine.CloneCatalogResource<T>(game_files, global_stbl, result, Instance, hash_salt, options.Mode);
        }

        protected virtual T CloneBuyBuildModelContent<T>(IDBPFPackage result, string hash_salt,
                                                         BuyBuildCloneOptions options)
            where T : IBuyBuildCatalogResource, IBuyBuildCatalogVariantResource
        {
            // Views the result package as a provider, so AddTrim can see whether a trim was
            // already cloned into it.
            PackageResourceProvider package_rp = new PackageResourceProvider(result);
            var clone = CloneCommon<T>(result, hash_salt, options);
            // The cloned catalog resource is always placed in group 0.
            clone.Key.Group = 0;

            // Renumbering is on for every mode except Override, which keeps the original keys.
            CloneObjectOptions clone_options = new()
                { Renumber = options.Mode != CloneRenumberOption.Override };

            uint variant = clone.MaterialVariant;
            uint new_variant = variant;

            if (options.Mode != CloneRenumberOption.Override)
            {
                // Derived only from the salt, so the same salt always yields the same new material
                // variant. In Override mode the original variant is kept.
                new_variant = FNV.Hash32(hash_salt + "_VARIANT");
            }

            // Cutout entries found for cloned models are gathered into one new table, whose
            // instance is the 64-bit FNV hash of the salt plus "_MTBL".
            CutoutInfoTableResource[] game_mtbl = CloneEngine.GetAllCutoutInfo(game_files);
            CutoutInfoTableResource new_mtbl = new CutoutInfoTableResource();
            new_mtbl.Key.Instance = FNV.Hash64(hash_salt + "_MTBL");

            // Collects each distinct cloned model (compared with the model's own equality) so the
            // trim step can add its materials for every one of them.
            List<Model> noMorethanOnce = new();

            if (clone is IBuyBuildModelResource mdl)
            {
                // Model references with instance 0 are skipped. CloneModelKey rewrites each
                // remaining key in place to point at its clone.
                foreach (var m1 in mdl.AllModels().Where(x => x.Instance != 0))
                {
                    var model = CloneModelKey(result, hash_salt, clone_options, variant, new_variant, game_mtbl, new_mtbl, m1);
                    if (model != null && !noMorethanOnce.Contains(model))
                    {
                        noMorethanOnce.Add(model);
                    }
                }
            }

            if (clone is IBuyBuildSlotResource slt)
            {
                foreach (var key in slt.AllSlots())
                {
                    // Each slot key is cloned, along with the rig resource that shares the slot
                    // key but has the rig type. Only the slot key is rewritten; the rig clone's
                    // key is not stored.
                    var slotRef = CloneEngine.CloneResourceKey(key, game_files, hash_salt, options.Renumber, result, dontChangeHighBit: false);
                    CloneEngine.CloneResourceKey(key.OfType(RigResource.Type), game_files, hash_salt, options.Renumber, result,
                        dontChangeHighBit: false);
                    key.Set(slotRef);
                }
            }

            if (clone is IBuildTrim tr)
            {
                // Must run after the model loop, because it uses the models collected in
                // noMorethanOnce.
                AddTrim(result, hash_salt, package_rp, clone_options, variant, new_variant, noMorethanOnce, tr.TrimKey);
            }

            // The table is added only when CloneModel put entries into it, so a clone without
            // cutout data gets no empty table.
            if (new_mtbl.Entries.Any())
            {
                result.Add(new_mtbl, DBPFCompressionType.Zlib);
            }

            // Set last, because every step above needs the original variant to pick which
            // material-set entries to copy.
            clone.MaterialVariant = new_variant;

            return clone;
        }

        protected void CloneFootprintRef(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options,
                                         ObjectDefinitionResource master_objd, IResourceKey ftptKey)
        {
            // The key is copied before being overwritten, so the matching entry in the master
            // object definition's footprint list can still be found by its old value.
            IResourceKey oldFtpt = ftptKey.Copy();
            var ftpt = game_files.Find(ftptKey).Data<FootprintResource>();
            // Works on a copy so the resource read from the game files is not modified.
            // Renumbering follows the same Override rule as the model clone.
            ftpt = ftpt.Copy();
            CloneEngine.CloneResource(ftpt, hash_salt, options.Mode != CloneRenumberOption.Override, result, false);
            ftptKey.Set(ftpt.Key);

            // With no master definition or no footprint list, only ftptKey itself is updated.
            IResourceKey outer_ref = master_objd?.Footprint?.Find(x => x.Equals(oldFtpt));
            if(outer_ref!=null)
            {
                outer_ref.Set(ftpt.Key);
            }
        }

        protected void CloneModelRef(IDBPFPackage result, string hash_salt, IResourceKey columnModel,
                                     ObjectDefinitionResource master_objd, CloneObjectOptions clone_options, uint original_variant, uint variant,
                                     CutoutInfoTableResource[] game_mtbl, CutoutInfoTableResource new_mtbl)
        {
            // Same pattern as CloneFootprintRef. CloneModelKey rewrites columnModel in place, so
            // the old value is kept to locate the master definition's matching model entry.
            IResourceKey oldKey = columnModel.Copy();
            CloneModelKey(result, hash_salt, clone_options, original_variant, variant, game_mtbl, new_mtbl, columnModel);
            IResourceKey outer_ref = master_objd?.Model?.Find(x => x.Equals(oldKey));
            if (outer_ref != null)
            {
                outer_ref.Set(columnModel);
            }
        }
        protected virtual void CloneThumb(IDBPFPackage result, ulong new_instance)
        {
            // Tries groups 0 to 3, each mapped through DetermineGroupNumber. Every thumbnail found
            // is copied with only its instance replaced, keeping its type and group.
            for (uint i = 0; i < 4; ++i)
            {
                var thumb = game_files.Find(BuyBuildThumbnailResource.Type, DetermineGroupNumber(i, Instance), Instance);
                if (thumb != null)
                {
                    var new_thumb = thumb.Data<BuyBuildThumbnailResource>().Copy();
                    new_thumb.Key.Instance = new_instance;
                    result.Add(new_thumb, DBPFCompressionType.Zlib);
                }
            }
        }

        public bool HasTag(TagValue tag)
        {
            // Matches on the tag's numeric value against each metadata tag.
            return meta.Tags.Any(x => x.Tag == (uint) (tag));
        }

        /// <summary>
        /// Adds a new material variant to a model that is already in the package. For every mesh
        /// where both the source and the cloned material are MaterialSets, it copies the source
        /// entries tagged original_variant, retags them new_variant and appends them to the cloned
        /// set. The original and clone must have the same LOD count and index-aligned meshes.
        /// </summary>
        public static void CloneVariant(CloneObjectOptions clone_options, IResourceProvider game_files, Model model_original,
                                        Model model_clone, IDBPFPackage result, string hash_salt, uint original_variant,
                                        uint new_variant)
        {
            // The package is searched before the game files, so a LOD already written into the
            // result is used in place of the game copy.
            CompositeResourceProvider rs = new CompositeResourceProvider()
            {
                new PackageResourceProvider(result),
                game_files
            };

            for (int i = 0; i < model_original.Lods.Count; i++)
            {
                var lod1 = model_original.Lods[i];
                var lod2 = model_clone.Lods[i];
                ModelLOD mlod1 = lod1.Model.Resource as ModelLOD ?? game_files.Find(lod1.Model.Resource.Key).Data<ModelLOD>();
                ModelLOD mlod2 = lod2.Model.Resource as ModelLOD ?? rs.Find(lod2.Model.Resource.Key).Data<ModelLOD>();
                for (int idx = 0; idx < mlod1.Meshes.Count; ++idx)
                {
                    var mesh1 = mlod1.Meshes[idx];
                    var mesh2 = mlod2.Meshes[idx];
                    if (mesh1.Material.Resource is MaterialSet ms && mesh2.Material.Resource is MaterialSet ms2)
                    {
                        // find set w/ source variant id
                        var sets_to_clone = ms.Entries.Where(x => x.VariantId == original_variant).ToArray();
                        // Distinct diffuse texture keys of the source entries, used below to tell
                        // whether an alpha map reuses a diffuse texture.
                        var set_diffuse = sets_to_clone.Select(x => x.Material.Resource).OfType<MaterialDefinition>()
                            .SelectMany(x => x.Material.Items)
                            .Where(x => x.Field == ShaderField.DiffuseMap).Select(x => x.Texture.Key).Distinct().ToArray();

                        foreach (var set in sets_to_clone)
                        {
                            var variant_set = set.Copy();
                            variant_set.VariantId = new_variant;
                            if (variant_set.Material.Resource is MaterialDefinition mdef)
                            {
                                // After this clone, if the alpha map still points at one of the
                                // source diffuse textures, it is replaced with the cloned diffuse
                                // map, so alpha and diffuse stay the same texture.
                                CloneEngine.CloneMaterial(game_files, result, hash_salt, mdef, clone_options.Renumber,
                                    clone_options.CloneTextures, null);
                                if (mdef.Material?.AlphaMap?.Texture != null &&
                                    set_diffuse.Contains(mdef.Material.AlphaMap.Texture.Key))
                                {
                                    mdef.Material.AlphaMap = mdef.Material.DiffuseMap;
                                }

                                // Only entries whose material is a MaterialDefinition are
                                // appended; other entries are not carried into the new variant.
                                ms2.Entries.Add(variant_set);
                            }
                        }

                        ms2.SortVariants();
                    }
                }
            }
        }

        public static Model CloneModel(CloneObjectOptions clone_options, IResourceProvider game_files, Model model_original,
                                       IDBPFPackage result, string hash_salt, uint original_variant, uint new_variant,
                                       CutoutInfoTableResource[] game_mtbl, CutoutInfoTableResource package_mtbl)
        {
            // The renumbered key is checked first. If the package already holds this model, the
            // call only merges the new variant into it and returns the package's model, so a model
            // shared by several items is written once.
            var existing = result.FindKey(CloneEngine.RenumberResourceKey(model_original.Key, hash_salt,
                renumber: clone_options.Renumber));
            
            if (existing != null)
            {
                var model = result.FetchResource<Model>(existing);
                CloneVariant(clone_options, game_files, model_original, model, result, hash_salt, original_variant, new_variant);
                return model;
            }

            // The model is copied, so the game-file model is not changed by the key rewrites
            // below.
            var model_clone = model_original.Copy();
            CloneEngine.CloneResource(model_clone, hash_salt, clone_options.Renumber, result);
            foreach (var lod in model_clone.Lods)
            {
                // A LOD that is not loaded in memory is fetched from the game files and copied
                // before its meshes are modified.
                var mlod = lod.Model.Resource as ModelLOD ?? game_files.Find(lod.Model.Resource.Key).Data<ModelLOD>().Copy();

                // process mesh
                foreach (var mesh in mlod.Meshes)
                {
                    var mat = mesh.Material.Resource;
                    if (mat is MaterialDefinition mdef)
                    {
                        CloneEngine.CloneMaterial(game_files, result, hash_salt, mdef, clone_options.Renumber,
                            clone_options.CloneTextures, null);
                    }
                    else if (mat is MaterialSet mset)
                    {
                        CloneEngine.CloneMaterialSet(game_files, result, hash_salt, mset, clone_options, original_variant,
                            new_variant);
                    }

                    if (clone_options.CloneModel)
                    {
                        CloneEngine.CloneLinkedResource(mesh.Material, hash_salt, clone_options.Renumber, result);

                        if (clone_options.Externalize)
                        {
                            // When externalizing, the index and vertex buffers take the LOD's
                            // group before they are cloned, so their new keys share that group.
                            mesh.IndexBuffer.Resource.Key.Group = mlod.Key.Group;
                            mesh.VertexBuffer.Resource.Key.Group = mlod.Key.Group;
                        }

                        CloneEngine.CloneLinkedResource(mesh.VertexBuffer, hash_salt, clone_options.Renumber, result,
                            externalize: clone_options.Externalize);
                        CloneEngine.CloneLinkedResource(mesh.IndexBuffer, hash_salt, clone_options.Renumber, result,
                            externalize: clone_options.Externalize);
                        CloneEngine.CloneLinkedResource(mesh.VertexFormat, hash_salt, clone_options.Renumber, result);
                        CloneEngine.CloneLinkedResource(mesh.SkinController, hash_salt, clone_options.Renumber, result);
                        CloneEngine.CloneLinkedResource(mesh.ScaleOffsets, hash_salt, clone_options.Renumber, result);
                    }
                }

                if (clone_options.CloneModel)
                {
                    // Attaches the fetched copy to the clone so the changed meshes are part of the
                    // cloned model.
                    lod.Model.Resource = mlod;
                    // normalize to hash, so the LinkedPackage file refers to its own resource in index
                    CloneEngine.CloneLinkedResource(lod.Model, hash_salt, clone_options.Renumber, result);
                }
            }

            if (clone_options.CloneLite)
            {
                // Light and footprint are matched by the model's instance alone, and only the
                // first match is cloned.
                IResourceHandle rh = game_files.FindAll(LightResource.Type, instance: model_original.Key.Instance).FirstOrDefault();
                if (rh != null)
                {
                    var lrc = rh.Data<BasicResource>().Copy();
                    CloneEngine.CloneResource(lrc, hash_salt, clone_options.Renumber, result);
                }
            }

            if (clone_options.CloneFootprint)
            {
                IResourceHandle rh = game_files.FindAll(FootprintResource.Type, instance: model_original.Key.Instance)
                    .FirstOrDefault();
                if (rh != null)
                {
                    var lrc = rh.Data<BasicResource>().Copy();
                    CloneEngine.CloneResource(lrc, hash_salt, clone_options.Renumber, result);
                }
            }

            if (clone_options.CloneMtbl)
            {
                // Takes the first game table that has an entry for this model, copies that entry
                // and points it at the clone's instance in the package table.
                var mtbl_entry = game_mtbl.Where(x => x.Entries.Any(y => y.ModelId == model_original.Key.Instance))
                    .Select(x => x.Entries.FirstOrDefault(y => y.ModelId == model_original.Key.Instance))
                    .FirstOrDefault()?.Copy();
                if (mtbl_entry != null)
                {
                    mtbl_entry.ModelId = model_clone.Key.Instance;
                    package_mtbl.Entries.Add(mtbl_entry);
                }
            }

            return model_clone;
        }

        public void CloneModelKeyList(IDBPFPackage result, string hash_salt, CloneObjectOptions clone_options,
                                      uint original_variant, uint variant, CutoutInfoTableResource[] game_mtbl,
                                      CutoutInfoTableResource new_mtbl,
                                      IEnumerable<BuildModelEntry> ml)
        {
            // Each entry's key is rewritten in place. Entries that have no model or whose model is
            // not found are left unchanged.
            foreach (BuildModelEntry bme in ml)
            {
                CloneModelKey(result, hash_salt, clone_options, original_variant, variant, game_mtbl, new_mtbl, bme.Key);
            }
        }

        public Model CloneModelKey(IDBPFPackage result, string hash_salt, CloneObjectOptions clone_options,
                                   uint original_variant, uint variant, CutoutInfoTableResource[] game_mtbl,
                                   CutoutInfoTableResource new_mtbl,
                                   IResourceKey m1)
        {
            // A type of 0 marks an empty reference. It returns null, as does a model not found in
            // the game files; either way m1 is not changed.
            if (m1.Type > 0)
            {
                var model = game_files.Find(m1)?.Data<Model>();
                if (model != null)
                {
                    var clone = CloneModel(clone_options, game_files, model, result, hash_salt, original_variant, variant, game_mtbl,
                        new_mtbl);
                    // On success the caller's key now names the clone, whether it was newly made
                    // or already in the package.
                    m1.Set(new ResourceKey(clone.Key));
                    return clone;
                }
            }

            return null;
        }

        public void AddTrim(IDBPFPackage result, string hash_salt, PackageResourceProvider rs, CloneObjectOptions clone_options,
                            uint original_variant, uint new_variant,
                            IEnumerable<Model> models, IResourceKey trimR)
        {
            // Does nothing for an empty key or a trim not found in the game files.
            if (trimR.Type > 0)
            {
                IResourceHandle rh = game_files.Find(trimR);
                if (rh != null)
                {
                    var trimToClone = rh.Data<TrimResource>();
                    ResourceKey new_trim_key = CloneEngine.RenumberResourceKey(trimToClone.Key, hash_salt, clone_options.Renumber);
                    // Checks the package for the renumbered trim, so the trim and its material set
                    // are copied only on the first call for a given salt.
                    var new_trim_res = rs.Find(new_trim_key)?.Data<TrimResource>();
                    if (new_trim_res == null)
                    {
                        new_trim_res = trimToClone.Copy();
                        new_trim_res.Key.Set(new ResourceKey(new_trim_key));
                        result.Add(new_trim_res, DBPFCompressionType.Zlib);

                        // The trim's material set is cloned and renumbered, and the new trim is
                        // pointed at its key.
                        var materialSet = game_files.Find(trimToClone.MaterialSet)?.Data<MaterialSet>()?.Copy();
                        if (materialSet != null)
                        {
                            CloneEngine.CloneMaterialSet(game_files, result, hash_salt, materialSet, clone_options, original_variant);
                            CloneEngine.CloneResource(materialSet, hash_salt, true, result);
                            new_trim_res.MaterialSet = materialSet.Key;
                        }
                    }

                    // ToArray runs every lazy AddTrimMaterials call, including its in-place merges
                    // into sets already in the package, before any returned set is added.
                    foreach (var matSet2 in models
                                 .Where(model => model != null)
                                 .Select(model =>
                                     AddTrimMaterials(result, hash_salt, clone_options, model,
                                         new_trim_key, original_variant, new_variant)
                                 )
                                 .SelectMany(x => x)
                                 .ToArray())
                    {
                        result.Add(matSet2, DBPFCompressionType.Zlib);
                    }

                    // Set even when the trim already existed, so every caller's reference points
                    // at the cloned trim.
                    trimR.Set(new ResourceKey(new_trim_key));
                }
            }
        }
  
        /// <summary>
        /// Processes the given model. Will evaluate the models LODs and its materials
        /// Based on that, possible added or overlay material sets will be added to the package
        /// this method returns added material sets that do not occur in the package yet
        /// </summary>
        private IEnumerable<MaterialSet> AddTrimMaterials(IDBPFPackage result, string hash_salt,
                                                        CloneObjectOptions clone_options, Model model, ResourceKey new_trim_key,
                                                        uint material_variant, uint new_material_variant)
        {
            // Only LODs whose model is already a loaded ModelLOD are scanned. Of their meshes,
            // only those whose material is a MaterialSet are yielded.
            foreach (MaterialSet mtst in model.Lods
                         .Select(lod => (lod, mlod: lod.Model.Resource as ModelLOD)).Where(a => a.mlod != null)
                         .SelectMany(a => a.mlod.Meshes, (a, mesh) => (a.lod, mesh))
                         .Select(a => (a.lod, mesh: a.mesh, mtst: a.mesh.Material.Resource as MaterialSet))
                         .Where(a => a.mtst != null)
                         .Select(a => a.mtst))
            {
                var targetMtst = result.FindKey(mtst.Key);
                if (targetMtst != null)
                {
                    // package already contains MTST for key,
                    // merge items that ARE NOT in place in the package
                    MaterialSet result_mtst = result.FetchResource<MaterialSet>(targetMtst);
                    // Copies, rather than shared entries, are retagged, so the source set keeps
                    // its original variant ids.
                    var variants = mtst.Entries.Where(x => x.VariantId == material_variant)
                        .Select(
                            x => x.Copy()
                        );
                    foreach (var variant in variants)
                    {
                        variant.VariantId = new_material_variant;
                        result_mtst.Entries.Add(variant);
                    }
                }
                else
                {
                    // package does not contain key.
                    // we should clone the MTST for key.
                    MaterialSet mtst2 = mtst.Copy();
                    // Returned to AddTrim, which adds it to the package; this method does not add
                    // it itself. Nothing here runs until the sequence is enumerated.
                    var mat = CloneEngine.CloneMaterialSet(game_files, result, hash_salt, mtst2, clone_options, material_variant,
                        new_material_variant);
                    yield return mat;
                }
            }
        }
    }
}
