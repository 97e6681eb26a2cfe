/*
 * Backs the editor for Buy/Build catalog objects. It collects the models, levels of detail, rigs
 * and material sets of the object's swatches and exposes them for preview, export and editing.
 * Models, Lods, PreviewLods and Rigs are each built lazily on first read and then reused, and Lods
 * is derived from Models. The selected LOD drives ModelIndex, which in turn picks SelectedRig and
 * the bones in ExtraModels. Adding a swatch clones the selected catalog resource, its object
 * definition and its material entries under a new variant hash. Removing a swatch deletes its
 * textures and material entries from the local package.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.Shared.ViewModels;
using SolneNia.Shared.ViewModels.BuildBuy.Objects;
using SolneNia.Shared.ViewModels.Objects;
using SolneNia.ViewModels.BuyBuild;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.BuildBuy.Tags;
using SolneNia.ViewModels.Thumbnails;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;

namespace SolneNia.ViewModels.Generic
{
    public abstract class BuyBuildSims4CustomContent : CatalogSims4CustomContent, IHasStyleCollectionEditor, IExtraModels, IHasExportMeshes, IHasLevelOfDetail, IHasObjectTooltipEditor, IRigContentViewModel
    {
        #region Strategy Constants
        /// <summary>
        /// Thumbnail key and size pairs that ThumbnailSizes combines into its default dictionary;
        /// BBThumb5 is not part of that default set.
        /// </summary>
        public static KeyValuePair<uint, int> BBThumb0 = new KeyValuePair<uint, int>(0, 32);
        public static KeyValuePair<uint, int> BBThumb1 = new KeyValuePair<uint, int>(1, 64);
        public static KeyValuePair<uint, int> BBThumb2 = new KeyValuePair<uint, int>(2, 78);
        public static KeyValuePair<uint, int> BBThumb3 = new KeyValuePair<uint, int>(3, 116);
        public static KeyValuePair<uint, int> BBThumb5 = new KeyValuePair<uint, int>(5, 180);
        #endregion

        private readonly Type type;
        private readonly uint typeId;

        protected BuyBuildSims4CustomContent(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id, Type type)
            : base(window, remoteSource, localPackage, prototype_id, type)
        {
            ModelViewClicked = new GenericUserCommand(OnModelViewClicked);
            // Can run only while the selected swatch has entitlement keys, but it zeroes both keys
            // on every Buy/Build swatch.
            ClearEntitlements = new GenericUserCommand(() => HasEntitlements, () =>
            {
                foreach (var swatch in Swatches.OfType<BuyBuildSwatchContent>())
                {
                    swatch.BuyBuildSwatchResource.Common.GameplayUnlockedDescriptionKey = 0;
                    swatch.BuyBuildSwatchResource.Common.GameplayLockedDescriptionKey = 0;
                }
                OnPropertyChanged(nameof(HasEntitlements));
            });
            StyleCollectionEditor = new StyleCollectionEditor(this);
            ObjectTooltipEditor = new ObjectTooltipEditor(this);
            this.type = type;
            // Reads a public static field named Type from the given type through reflection, so
            // the type must declare one holding a uint or construction fails; the value feeds the
            // tag manager.
            typeId = (uint)type.GetField("Type").GetValue(null);
        }

        private ObjectTooltipEditor objectTooltipEditor;

        public ObjectTooltipEditor ObjectTooltipEditor
        {
            get
            {
                return objectTooltipEditor;
            }
            set
            {
                if (Equals(objectTooltipEditor, value))
                    return;
                objectTooltipEditor = value;
                IsChanged = true;
                OnPropertyChanged("ObjectTooltipEditor");
            }
        }

        private bool? is_ea_prototype = null;

        public override bool UsesEAPrototype
        {
            get
            {
                // Computed once, from whichever swatch is selected at the first read, and then
                // cached for the life of this instance.
                if (!is_ea_prototype.HasValue)
                {
                    try
                    {
                        is_ea_prototype = AppModel.Instance.GameFileTable.IsGamePrototype(SelectedSwatch.SwatchResource.Key.Type, SelectedSwatch.SwatchResource.PrototypeId);
                    }
                    catch (Exception ex)
                    {
                        BRADATOLog.Instance.Log(ex);
                        is_ea_prototype = false;
                    }
                }
                return is_ea_prototype.GetValueOrDefault();
            }
        }

        public bool HasEntitlements
        {
            // False when no swatch is selected or the selected resource is not a Buy/Build catalog
            // resource.
            get => BuyBuildResource != null ? (BuyBuildResource.Common.GameplayLockedDescriptionKey > 0 || BuyBuildResource.Common.GameplayUnlockedDescriptionKey != 0) : false;
        }
        public ICommand ClearEntitlements { get; }

        public IBuyBuildCatalogResource BuyBuildResource
        {
            get => SelectedSwatch?.SwatchResource as IBuyBuildCatalogResource;
        }

        private BuyBuildTagsManager tag_manager;

        public BuyBuildTagsManager TagManager
        {
            get 
            {
                // On first read the manager is created, subscribed to TagChanged, initialised, and
                // only then given the current swatch; InitTagManager can be overridden by
                // subclasses.
                if (tag_manager == null)
                {
                    tag_manager = new BuyBuildTagsManager(Window, typeId, LocalPackage, type);
                    tag_manager.TagChanged += OnTagChanged;
                    InitTagManager(tag_manager);
                    // The cast throws if the selected swatch resource is not a Buy/Build catalog
                    // resource; a missing swatch yields null.
                    tag_manager.SelectedSwatch = (IBuyBuildCatalogResource)SelectedSwatch?.SwatchResource;
                }
                return tag_manager;
            }
        }

        protected virtual void OnTagChanged(object sender, UpdateCatalogEventArgs e)
        {
        }

        protected virtual void InitTagManager(BuyBuildTagsManager tag_manager)
        {
            tag_manager.AddColors();
        }

        public override uint CatalogNameKey
        {
            get => BuyBuildResource?.Common.NameHash ?? 0;
        }

        public override uint CatalogDescKey
        {
            get => BuyBuildResource?.Common.DescriptionHash ?? 0;
        }

        public override bool HasPrice => true;

        /// <summary>
        /// The price of the selected swatch; setting it without a selected swatch does nothing.
        /// </summary>
        public override int Price
        {
            get => BuyBuildResource?.Common?.SimoleonPrice ?? 0;
            set
            {
                // Does nothing when there is no selected catalog resource, or when the value is
                // unchanged, so IsChanged is not raised for no-ops.
                if (BuyBuildResource?.Common == null || Price == value)
                    return;
                BuyBuildResource.Common.SimoleonPrice = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private BuyBuildLodItem selected_lod_level;

        public virtual BuyBuildLodItem SelectedLodLevel
        {
            get
            {
                // Defaults to the first LOD, which is the lowest LOD Id of the first model.
                if (selected_lod_level == null)
                {
                    selected_lod_level = Lods.FirstOrDefault();
                }
                return selected_lod_level;
            }
            set
            {
                if (Equals(selected_lod_level, value))
                    return;
                selected_lod_level = value;
                IsChanged = true;
                // ModelIndex, the explicit IHasLevelOfDetail.SelectedLod, ExtraModels and
                // SelectedRig all derive from this value, so each of them is notified.
                OnPropertyChanged(nameof(ModelIndex));
                OnPropertyChanged("SolneNia.ViewModels.Generic.IHasLevelOfDetail.SelectedLod");
                OnPropertyChanged(nameof(SelectedLodLevel));
                SelectedLodLevel?.RefreshTexture();
                OnPropertyChanged(nameof(ExtraModels));
                OnPropertyChanged(nameof(SelectedRig));
            }
        }

        /// <summary>
        /// Gives the position of the selected LOD's model key among the selected swatch's model
        /// keys. For example, with keys [A, B, C] and a LOD from B the result is 1.
        /// </summary>
        public int ModelIndex
        {
            get
            {
                var lodA = SelectedLodLevel;
                // Returns -1 only when there is no LOD. When a LOD exists but its model is not
                // found, the index falls back to 0.
                if (lodA == null) return -1;
                // The cast throws if the selected swatch is not a BuyBuildSwatchContent.
                var swatch = (BuyBuildSwatchContent)SelectedSwatch;
                int index = -1;

                if(swatch.SwatchResource is IBuyBuildModelResource model)
                {
                    var models = model.AllModels().ToList();
                    var id = models.FirstOrDefault(x => x.Equals(lodA.Model.Key));
                    index = models.IndexOf(id);
                }
                else if (swatch.HasDefinition)
                {
                    var id = swatch.ObjectDefinition.Model.FirstOrDefault(x => x.Equals(lodA.Model.Key));
                    index = swatch.ObjectDefinition.Model.IndexOf(id);
                }
                
                if (index < 0)
                    index = 0;
                return index;
            }
        }

        /// <summary>
        /// Yields the preview render object of each bone in the current rig. It is re-evaluated on
        /// every enumeration, so it follows SelectedRig.
        /// </summary>
        public virtual IEnumerable<object> ExtraModels
        {
            get
            {
                var set = SelectedRig;
                if (set != null)
                {
                    foreach (var item in set.Bones)
                        yield return item.Preview.Render;
                }
            }
        }

        private bool is_editing_rigs;

        public bool IsEditingRigs
        {
            get => is_editing_rigs;
            set
            {
                if (is_editing_rigs == value)
                    return;
                is_editing_rigs = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsEditingRigs));
                // Each rig's preview depends on the editing mode, so every rig is refreshed when
                // the mode flips.
                foreach (var item in Rigs)
                    item.UpdatePreview();
            }
        }

        protected override void OnSwatchesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            base.OnSwatchesCollectionChanged(sender, e);
            // Runs after the base handler so the flags reflect the updated swatch list.
            FixSwatchOrder();
        }

        /// <summary>
        /// Sets bit 32 of DevCategoryFlags on the first Buy/Build swatch and clears it on all
        /// others, but only when the item is standalone or an override; otherwise every swatch has
        /// it cleared. For example, with three swatches on a standalone item, the first is flagged
        /// and the other two are cleared. Swatches whose resource is not a Buy/Build catalog
        /// resource are skipped and do not count as first.
        /// </summary>
        public void FixSwatchOrder()
        {
            var fixOrder = true;

            foreach (Sims4SwatchContent swatch in Swatches)
            {
                var br = swatch.SwatchResource as IBuyBuildCatalogResource;
                if (br != null)
                {
                    if (fixOrder && (this.IsStandalone || this.IsOverride))
                    {
                        br.Common.DevCategoryFlags |= 32;
                        fixOrder = false;
                    }
                    else
                        br.Common.DevCategoryFlags &= ~32u;
                }
            }
        }

        public override void OnSelectedSwatchChanged()
        {
            base.OnSelectedSwatchChanged();
            OnPropertyChanged(nameof(SelectedBuyBuildSwatch));
            // Reading TagManager creates the manager on first access, so the manager is kept in
            // step with the newly selected swatch.
            if(TagManager != null && SelectedSwatch != null)
            {
                TagManager.SelectedSwatch = (IBuyBuildCatalogResource)SelectedSwatch?.SwatchResource;
            }
        }

        /// <summary>
        /// Overridable source of model keys per swatch. Resources that are not model resources
        /// contribute no keys.
        /// </summary>
        public virtual IEnumerable<IResourceKey> ModelKeys(Sims4SwatchContent swatch)
        {
            if (swatch.SwatchResource is IBuyBuildModelResource model)
                return model.AllModels();
            return Enumerable.Empty<IResourceKey>();
        }

        private ObservableCollection<Model> models;

        public virtual IEnumerable<Model> Models
        {
            get
            {
                if (models == null)
                {
                    models = new ObservableCollection<Model>();
                    // Model keys are de-duplicated across all swatches, so a model shared by
                    // several swatches appears once. Keys that do not resolve through GlobalSource
                    // are skipped.
                    foreach (var e in Swatches.SelectMany(x => ModelKeys(x)).Distinct())
                    {
                        var model = GlobalSource.Find(e)?.Data<Model>();
                        if (model != null)
                            models.Add(model);
                    }
                }
                return models;
            }
        }

        private ObservableCollection<BuyBuildLodItem> lods;

        public virtual IEnumerable<BuyBuildLodItem> Lods
        {
            get
            {
                if (lods == null)
                {
                    lods = new ObservableCollection<BuyBuildLodItem>();
                    foreach (var model in Models)
                    {
                        // Items are ordered by model, then by LOD Id within each model. This order
                        // is what SelectedLodLevel's default and RecalculateBounds' first-match
                        // rely on.
                        foreach (var e in model.Lods.OrderBy(x => x.Id))
                        {
                            ModelLOD lodResource = e.Model.Resource as ModelLOD;
                            // Uses the LOD resource attached to the entry when present, and
                            // otherwise looks it up by key. Entries that resolve to nothing are
                            // left out.
                            if (lodResource == null)
                                lodResource = GlobalSource.Find(e.Model.Resource.Key)?.Data<ModelLOD>();
                            if (lodResource != null)
                            {
                                BuyBuildLodItem lodItem = new BuyBuildLodItem(this, lodResource, e, model);
                                lods.Add(lodItem);
                            }
                        }
                    }
                }
                return lods;
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            selected_rig = null;
            if(_rigs != null)
            {
                // Rigs and LODs are disposed from an array snapshot, so the loops are not affected
                // if disposal changes the collections.
                foreach (var rig in _rigs.ToArray())
                    rig.Dispose();
                _rigs.Clear();
            }
            if(lods != null)
            {
                foreach (var lod in lods.ToArray())
                    lod.Dispose();
                lods.Clear();
            }
            if (tag_manager != null)
            {
                // Unsubscribes before disposing so the handler no longer keeps this object
                // reachable from the manager.
                tag_manager.TagChanged -= OnTagChanged;
                tag_manager.Dispose();
                tag_manager = null;
            }
            if (StyleCollectionEditor != null)
            {
                StyleCollectionEditor?.Dispose();
                // Goes through the property setter, which also marks the item changed and raises a
                // notification.
                StyleCollectionEditor = null;
            }
        }

        private StyleCollectionEditor style_editor;

        public StyleCollectionEditor StyleCollectionEditor
        {
            get
            {
                return style_editor;
            }
            set
            {
                if (Equals(style_editor, value))
                    return;
                style_editor = value;
                IsChanged = true;
                OnPropertyChanged(nameof(StyleCollectionEditor));
            }
        }

        private ObservableCollection<LodItem> preview_lods;

        public bool IsMultiMesh => PreviewLods.Count() > 1;

        public IEnumerable<LodItem> PreviewLods
        {
            get
            {
                if (preview_lods == null)
                {
                    preview_lods = new ObservableCollection<LodItem>();
                    if (Lods.Any())
                    {
                        // Only levels whose upper 16 bits are zero are considered, and every LOD
                        // at the smallest such level is shown. For example, levels 0, 1 and
                        // 0x10000 give a minimum of 0, so the LODs with level 0 are chosen,
                        // typically one per model.
                        var min = Lods.Where(x => (x.Level & 0xFFFF0000) == 0).Min(x => x.Level);
                        foreach (var lod in Lods.Where(x => x.Level == min))
                            preview_lods.Add(lod);
                    }
                }
                return preview_lods;
            }
        }

        public LodItem PreviewLod
        {
            get => PreviewLods.FirstOrDefault();
        }

        public BuyBuildSwatchContent SelectedBuyBuildSwatch
        {
            get => SelectedSwatch as BuyBuildSwatchContent;
        }

        public virtual void RecalculateBounds()
        {
            foreach (var model in Models)
            {
                // Bounds are computed from the first LOD item of each model, which is its lowest
                // LOD Id. Models without a resolved LOD keep their old bounds.
                var bm = Lods.Cast<BuyBuildLodItem>().FirstOrDefault(x => Equals(x.Model, model));
                if (bm != null)
                {
                    model.Bounds = bm.ModelLOD.CalculateBounds();

                    // Copies the new bounds into every cutout table entry in the local source
                    // whose ModelId equals this model's instance.
                    foreach (var collection in LocalSource.FindAllByType(CutoutInfoTableResource.Type)
                        .Select(x => x.Data<CutoutInfoTableResource>())
                        .ToArray())
                    {
                        if (collection != null)
                        {
                            foreach (var entry in collection.Entries.Where(x => x.ModelId == model.Key.Instance))
                                entry.Bounds = model.Bounds;
                        }
                    }

                    // Mirror planes are recomputed for every mesh of every LOD of the model, after
                    // its bounds have changed.
                    foreach (var lod in Lods.Cast<BuyBuildLodItem>().Where(x => x.Model == model).ToArray())
                    {
                        foreach (var mesh in lod.Meshes.Cast<ObjectMeshItem>())
                            mesh.Mesh.UpdateMirrorPlane();
                    }
                }
            }
        }

        public override void UpdatePreview()
        {
            base.UpdatePreview();

            if (SelectedSwatch != null)
            {
                SelectedLodLevel?.RefreshTexture();
            }
        }

        /// <summary>
        /// True when there are no rigs as well as when there are several.
        /// </summary>
        public bool IsMultiRig => !(Rigs.Count == 1);

        /// <summary>
        /// Returns (rig key, slot key) pairs from one of three sources. With an object definition,
        /// its Rig and Slot lists are paired by position, and Zip stops at the shorter list. With a
        /// slot resource, each distinct slot key is paired with the same key re-typed as a rig.
        /// With a model resource, each distinct model key is re-typed both as a rig and as a slot.
        /// </summary>
        protected virtual IEnumerable<(IResourceKey, IResourceKey)> GetRigSlots()
        {
            var swatchA = SelectedBuyBuildSwatch;
            if (swatchA?.HasDefinition == true)
            {
                return swatchA.ObjectDefinition.Rig.OfType<IResourceKey>()
                    .Zip(swatchA.ObjectDefinition.Slot, (r, s) => (r, s));
            }
            else if(swatchA?.SwatchResource is IBuyBuildSlotResource bbslot)
            {
                return bbslot.AllSlots().Distinct().Select(s => new
                {
                    s,
                    r = (IResourceKey)s.OfType(RigResource.Type)
                }).Select(a => (a.r, a.s));
            }
            else if (swatchA?.SwatchResource is IBuyBuildModelResource model)
            {
                return model.AllModels().Distinct().Select(m => new
                {
                    m,
                    r = m.OfType(RigResource.Type)
                })
                .Select(a => new
                {
                    a,
                    s = a.m.OfType(SlotResource.Type)
                })
                .Select(a => ((IResourceKey)a.a.r, (IResourceKey)a.s));
            }
            return Enumerable.Empty<(IResourceKey, IResourceKey)>();
        }

        private ObservableCollection<ObjectRigViewModel> _rigs;

        public ObservableCollection<ObjectRigViewModel> Rigs
        {
            get
            {
                if (_rigs == null)
                {
                    var slots = GetRigSlots().ToArray();
                    // Only pairs whose rig key resolves through GlobalSource become view models.
                    // Each one receives the instances of the rig and slot keys.
                    _rigs = new ObservableCollection<ObjectRigViewModel>(slots.Where(x => GlobalSource.Find(x.Item1) != null)
                        .Select(x => new ObjectRigViewModel(this, x.Item1.Instance, x.Item2.Instance)));
                }
                return _rigs;
            }
        }

        public bool HasFootprint
        {
            get
            {
                // Scans the local package on every read; nothing is cached.
                return LocalPackage.FindAllByType(FootprintResource.Type).Any();
            }
        }

        public bool HasRig
        {
            get
            {
                return LocalPackage.FindAllByType(RigResource.Type).Any();
            }
        }

        public IEnumerable<IExportMesh> ExportMeshes => Lods.OfType<BuyBuildLodItem>().SelectMany(x => x.ExportMeshes);

        public ICommand ModelViewClicked
        {
            get
            {
                return view_click;
            }
            set
            {
                if (Equals(view_click, value))
                    return;
                view_click = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelViewClicked));
            }
        }

        private ICommand view_click;

        private void OnModelViewClicked(object xevt)
        {
            // Maps a click in the model view to a bone of the current rig by comparing render
            // objects. With Shift held the bone's selection toggles, otherwise it becomes the
            // rig's single selected bone.
            var preview_object = PreviewRenderers.HitTest?.Invoke(xevt);
            if (preview_object != null)
            {
                var bone = SelectedRig?.Bones?.FirstOrDefault(x => x.Preview.Render == preview_object);
                if (bone != null)
                {
                    if (Window.Keyboard.IsShiftPressed)
                        bone.IsSelected = !bone.IsSelected;
                    else SelectedRig.SelectedBone = bone;
                }
            }
        }

        private ObjectRigViewModel selected_rig;

        public ObjectRigViewModel SelectedRig
        {
            get
            {
                if (!Rigs.Any())
                    return null;

                if (selected_rig == null)
                    selected_rig = Rigs.FirstOrDefault();

                // No rig is offered without a selected swatch, even though the cached default was
                // already set.
                if (SelectedSwatch == null) return null;

                if (Lods.Any())
                    return selected_rig = Rigs.ElementAtOrDefault(ModelIndex) ?? Rigs.FirstOrDefault();
                return selected_rig;
            }
        }

        public bool HasModels => Models?.Any() == true;

        public bool HasMultipleModels => Models.Count() > 1;

        public IEnumerable<Model> ModelResource => Models;

        public virtual ThumbnailGroupStrategy ThumbnailGroupStrategy
        {
            get => ThumbnailGroupStrategy.InstanceLeft8;
        }

        public virtual IDictionary<uint, int> ThumbnailSizes
        {
            // A new dictionary is built on every read from the four default pairs. Subclasses
            // override this to supply other sizes.
            get => new Dictionary<uint, int>(new KeyValuePair<uint, int>[4]
            {
                BBThumb0,
                BBThumb1,
                BBThumb2,
                BBThumb3
            });
        }

        public virtual ThumbnailInstanceStrategy ThumbnailInstanceStrategy
        {
            get => ThumbnailInstanceStrategy.Default;
        }

        public override CatalogThumbnailManager CreateThumbnailManager()
        {
            // The thumbnail manager takes its strategies and sizes from the overridable properties
            // above.
            return new BuyBuildThumbnailManager(this, ThumbnailGroupStrategy, ThumbnailInstanceStrategy, ThumbnailSizes);
        }

        /// <summary>
        /// Removes duplicate material entries from all material sets of the selected swatch, and
        /// logs and returns how many were removed. Sets are touched only when at least one set has
        /// a duplicate key; otherwise 0 is returned. The cast throws if the selected swatch is not
        /// a BuyBuildSwatchContent.
        /// </summary>
        public int CleanupVariants()
        {
            BuyBuildSwatchContent sc = (BuyBuildSwatchContent)SelectedSwatch;

            var sets = GetMaterialSets(sc).ToArray();

            bool hasDups = sets.Any(mtst => mtst.Entries.GroupBy(entry => entry.GetKey()).Any(grp => grp.Count() > 1));
            int dupCount = 0;
            if (hasDups)
            {
                foreach (var mtst in sets)
                {
                    var x = CleanupVariants(mtst);
                    dupCount += x;
                }
                BRADATOLog.Instance.Log(LogLevel.Info, $"Cleaned up {dupCount} duplicate material variants.");
            }
            return dupCount;
        }

        /// <summary>
        /// Removes duplicate material entries in the specified <see cref="MaterialSet"/>, keeping the first one of each duplicate group.
        /// </summary>
        /// <param name="mtst">The material set to clean.</param>
        /// <returns>The number of removed entries.</returns>
        public static int CleanupVariants(MaterialSet mtst)
        {
            int r = 0;
            // GroupBy builds all groups on the first enumeration, so removing entries inside the
            // loop does not disturb the grouping. For example, keys A, A, B, A remove the second
            // and third A and return 2.
            var grps = mtst.Entries.GroupBy(entry => entry.GetKey());
            foreach (var grp in grps)
            {
                if (grp.Skip(1).Any())
                {
                    foreach (var entry in grp.Skip(1).ToArray())
                    {
                        mtst.Entries.Remove(entry);
                        r++;
                    }
                }
            }
            return r;
        }

        protected virtual IEnumerable<MaterialSet> GetMaterialSets(BuyBuildSwatchContent swatch)
        {
            // Combines the material sets of the swatch's models with the swatch's trim material
            // sets.
            List<MaterialSet> items = ModelKeys(swatch).SelectMany(m => MaterialSetsFromModel(m)).ToList();
            items.AddRange(swatch.TrimMaterials);
            return items;
        }

        protected override ISwatchResource CreateSwatchData()
        {
            BuyBuildSwatchContent swatch = (BuyBuildSwatchContent)SelectedSwatch;

            // The timestamp plus a random number forms the name seed. That seed is used for the
            // cloned resource, the renamed definition, the fallback variant hash and the cloned
            // texture keys.
            var timestamp = CloneEngine.GetTimestamp(DateTime.Now);
            var text = timestamp + new Random().Next().ToString();
            var resource = CloneEngine.CloneCatalogResource(type, GlobalSource, null, LocalPackage, SelectedSwatch.SwatchResource.Key.Instance, text, CloneRenumberOption.AddSwatch, true);

            // The new swatch keeps the group of the swatch it was cloned from.
            resource.Key.Group = swatch.SwatchResource.Key.Group;

            uint material_variant;
            if (swatch.HasDefinition)
            {
                // The definition is copied under the new instance, renamed and added to the local
                // package. Its material variant name is then hashed with FNV to give the new
                // variant id.
                var objd = swatch.ObjectDefinition.Copy();
                objd.Key.Instance = resource.Key.Instance;
                var cloneNameFromSwatchName = CloneEngine.GetNameRootFromObjectName(swatch.ObjectDefinition.Name, Settings.Default.CreatorName, text);
                CloneEngine.UpdateObjectSwatchNames(LocalPackage, objd, cloneNameFromSwatchName);
                LocalPackage.Add(objd, DBPFCompressionType.Zlib);
                material_variant = FNV.Hash32(objd.MaterialVariant);
            }
            else
            {
                // Without a definition, the variant id comes from hashing the name seed with a
                // suffix.
                material_variant = FNV.Hash32(text + "_VARIANT");
            }

            // Material entries of the source variant are copied to the new variant id, so
            // material_variant must already be set at this point.
            foreach (var mtst in GetMaterialSets(swatch))
            {
                foreach (var entry in CloneEngine.CopyMaterialSetEntries(mtst, swatch.MaterialVariantId, material_variant, text))
                {
                    var mtdef = (MaterialDefinition)entry.Material.Resource;
                    if(mtdef.Material.DiffuseMap != null)
                    {
                        // Each copied material gets its own cloned diffuse texture, and an alpha
                        // map is pointed at that same new key.
                        mtdef.Material.DiffuseMap.Texture.Key.Set(CloneEngine.CloneResourceKey(mtdef.Material.DiffuseMap.Texture.Key, LocalSource, text, true, LocalPackage));
                        if (mtdef.Material.AlphaMap != null)
                            mtdef.Material.AlphaMap.Texture.Key.Set(mtdef.Material.DiffuseMap.Texture.Key);
                    }
                }
            }

            // Only resources that carry a material variant receive the new id.
            if (resource is IBuyBuildCatalogVariantResource bbv)
                bbv.MaterialVariant = material_variant;

            return resource;
        }

        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new BuyBuildSwatchContent(this, resource);
        }

        protected override void RemoveSwatchData()
        {
            // Runs the base removal first, then deletes this swatch's diffuse textures and its
            // material entries.
            base.RemoveSwatchData();

            BuyBuildSwatchContent swatch = SelectedSwatch as BuyBuildSwatchContent;

            foreach (var mtdef in swatch.MaterialDefinitions)
            {
                var tex = mtdef.Material.DiffuseMap;
                if (tex != null)
                {
                    LocalPackage.Remove(tex.Texture);
                }
            }

            foreach (var mtst in GetMaterialSets(swatch))
            {
                // Removes every entry of the swatch's variant from each material set, including
                // shared model sets.
                mtst.Entries.RemoveAll(x => x.VariantId == swatch.MaterialVariantId);
            }
        }

        IEnumerable<ILevelOfDetail> IHasLevelOfDetail.Lods { get => Lods.Cast<ILevelOfDetail>(); }

        /// <summary>
        /// The setter casts to BuyBuildLodItem and throws for any other ILevelOfDetail.
        /// </summary>
        ILevelOfDetail IHasLevelOfDetail.SelectedLod { get => SelectedLodLevel; set => SelectedLodLevel = (BuyBuildLodItem)value; }
    }
}
