/*
 * Edits a custom buy/build object whose swatches are ObjectCatalogResource entries, each wrapped
 * as an ObjectSwatchItem. Swatch copies and deletions go through CloneEngine into the local
 * package, and a copy is read back from LocalSource. The footprint shown is the one at ModelIndex
 * in the selected swatch's object definition. It can be auto-sized from the meshes of the selected
 * LOD, or have its height adjusted whenever bounds are recalculated while the AutoFootprintHeight
 * setting is on. Tag edits in selected buy categories are mirrored into flags on the catalog
 * resource's Unused2 member.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons;
using SolneNia.Shared.ViewModels.BuildBuy.Objects;
using SolneNia.ViewModels.BuildBuy.Tags;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace SolneNia.ViewModels
{
    public class ObjectCustomContentViewModel : BuyBuildSims4CustomContent<ObjectCatalogResource>, IHasSwatchTuningEditor
    {
        public ObjectCustomContentViewModel(IWindow window, IResourceProvider globalFiles, IDBPFPackage localPackage, ulong prototype_id) : base(window, globalFiles, localPackage, prototype_id)
        {
            // The umbrella addon is registered before the tuning editor is created. TuningEditor
            // is assigned through its setter, so construction marks the content changed and raises
            // the change notification.
            Addons.Add(new UmbrellaAddon(this));
            TuningEditor = new(this);
        }

        /// <summary>
        /// Backing field for TuningEditor. Dispose sets it to null through the property.
        /// </summary>
        ObjectTuningEditor ___swatch_tuning_editor;
        public ObjectTuningEditor TuningEditor
        {
            get => ___swatch_tuning_editor;
            set
            {
                // Assigning the same editor again does nothing, so IsChanged stays as it was.
                if (Equals(___swatch_tuning_editor, value)) return;
                ___swatch_tuning_editor = value;
                IsChanged = true;

                // Both nameof expressions yield the string "TuningEditor", so listeners receive
                // that property name twice.
                OnPropertyChanged(nameof(IHasSwatchTuningEditor.TuningEditor));
                OnPropertyChanged(nameof(TuningEditor));
            }
        }

        public override void OnSelectedSwatchChanged()
        {
            base.OnSelectedSwatchChanged();
            // Raised after the base handling so that bindings to the typed SelectedObjectSwatch
            // refresh whenever the base selection changes.
            OnPropertyChanged(nameof(SelectedObjectSwatch));
        }

        public ObjectSwatchItem SelectedObjectSwatch
        {
            // This is a hard cast. A null selection stays null, and a selected swatch of any other
            // Sims4SwatchContent type throws.
            get { return (ObjectSwatchItem)SelectedSwatch; }
            set
            {
                if (Equals(SelectedObjectSwatch, value)) return;
                SelectedSwatch = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedObjectSwatch));
            }
        }

        /// <summary>
        /// Swatch factory used by the base class. The resource passed in must be an
        /// ObjectCatalogResource or the cast throws.
        /// </summary>
        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new ObjectSwatchItem((ObjectCatalogResource)resource, this);
        }

        public override ThumbnailInstanceStrategy ThumbnailInstanceStrategy
        {
            get { return ThumbnailInstanceStrategy.Object; }
        }

        public override IEnumerable<IResourceKey> ModelKeys(Sims4SwatchContent sr)
        {
            // Model keys come from the swatch's object definition, not from the catalog resource
            // itself.
            return ((ObjectSwatchItem)sr).ObjectDefinition.Model;
        }

        /// <summary>
        /// Make copy of a swatch
        /// </summary>
        /// <returns>Catalog resource of the copied swatch</returns>
        protected override ISwatchResource CreateSwatchData()
        {
            // The copy's creator name is taken from the application settings at the moment the
            // copy is made.
            var new_creator_name = Settings.Default.CreatorName;
            // Clones the selected swatch, located by its instance in GlobalSource, into
            // LocalPackage. The returned key belongs to the new object definition.
            var new_od = CloneEngine.AddObjectSwatch(
                GlobalSource,
                LocalPackage,
                SelectedSwatch.SwatchResource.Key.Instance,
                new_creator_name,
                true);
            // The new catalog entry is found by combining the catalog resource type with the group
            // and instance of the returned definition key, then read from the local source.
            return LocalSource.Find(ObjectCatalogResource.Type, new_od.Key.Group, new_od.Key.Instance).Data<ObjectCatalogResource>();
        }

        /// <summary>
        /// Remove a swatch
        /// </summary>
        protected override void RemoveSwatchData()
        {
            // Only LocalPackage is touched, and the swatch is identified by its catalog instance.
            CloneEngine.DeleteObjectSwatch(LocalPackage, SelectedSwatch.SwatchResource.Key.Instance);
        }

        /// <summary>
        /// The value lives in the application settings rather than in this content, so it applies
        /// to every object being edited and persists across sessions.
        /// </summary>
        public bool AutoFootprintHeight
        {
            get => Settings.Default.AutoFootprintHeight;
            set
            {
                if (AutoFootprintHeight == value) return;
                
                var settings = Settings.Default;
                if (settings.AutoFootprintHeight != value)
                {
                    settings.AutoFootprintHeight = value;
                    // Saving immediately keeps the stored setting in step with the toggle.
                    settings.Save();
                }

               
                // The content is marked changed even though the value itself is stored in the
                // settings.
                IsChanged = true;
                OnPropertyChanged(nameof(AutoFootprintHeight));
            }
        }

        /// <summary>
        /// Returns null when there is no selection, no object definition, no footprint key at
        /// ModelIndex, or no matching resource in LocalSource. For example, with ModelIndex 1 and a
        /// single footprint key, ElementAtOrDefault yields null, so the result is null.
        /// </summary>
        public FootprintResource CurrentFootprint
        {
            get
            {
                var selected_object = (ObjectSwatchItem)SelectedSwatch;
                if (selected_object is null) return null;

                var obj_def = selected_object.ObjectDefinition;
                if(obj_def is null) return null;
                
                var model_idx = ModelIndex;
                var footprint = obj_def.Footprint.ElementAtOrDefault(model_idx);
                if(footprint is not null)
                {
                    var res = LocalSource.Find(footprint);
                    if(res is not null)
                        return res.Data<FootprintResource>();
                }

                return null;
            }
        }

        /// <summary>
        /// Created on first access and cached, so every binding shares one command instance.
        /// </summary>
        ICommand auto_footprint_command;
        public ICommand AutoFootprint
        {
            get
            {
                if (auto_footprint_command is null)
                {
                    // The command can run only while CurrentFootprint resolves. The action merges
                    // mesh bounds into one box and hands it to the footprint.
                    auto_footprint_command = new GenericUserCommand(
                                () => CurrentFootprint is not null,
                                () =>
                                {
                                    var bbox = new Data.IO.Core.Geometry.BoundingBox();
                                    bbox.Init();

                                    // The meshes come from the LOD level that is selected when
                                    // this command runs.
                                    var lod = SelectedLodLevel;
                                    // With no LOD selected, the command returns without changing
                                    // anything and without an alert.
                                    if (lod is null) return;
                                    foreach (ObjectMeshItem model in lod.Meshes.Cast<ObjectMeshItem>())
                                    {
                                        // Matching is case-insensitive, so shader names such as
                                        // "ShadowMap" are skipped. Only non-shadow meshes extend
                                        // the box.
                                        if (!model.Mesh.ShaderName().ToString().ToLower().Contains("shadow"))
                                            bbox.Add(model.Mesh.Bounds);
                                    }

                                    // CurrentFootprint is looked up again here rather than reused
                                    // from the can-execute check.
                                    CurrentFootprint.AutoFooty(GlobalSource, bbox);

                                    Window.Alert(Strings.editor_footprint_adjust_complete);
                                }
                                );
                }

                return auto_footprint_command;
            }
        }

        /// <summary>
        /// Read-only mirrors of Name and Description for one-way display.
        /// </summary>
        public string NameReadOnly { get => Name; }
        public string DescriptionReadOnly { get => Description; }

        ICommand delete_command;
        public ICommand DeleteCommand
        {
            get
            {
                if (delete_command is null)
                {
                    // No can-execute predicate is supplied. The parameter is forwarded to the
                    // selected rig's bone deletion only while rigs are being edited; otherwise the
                    // command does nothing.
                    delete_command = new GenericUserCommand(
                                x =>
                                {
                                    if (IsEditingRigs)
                                        SelectedRig.DeleteBoneCommand.Execute(x);
                                }
                                );
                }

                return delete_command;
            }
        }

        /// <summary>
        /// The explicit interface member returns the same editor as the public property.
        /// </summary>
        ISwatchTuningEditor IHasSwatchTuningEditor.TuningEditor => TuningEditor;

        /// <summary>
        /// Base disposal runs first. Nulling TuningEditor goes through its setter, so it raises a
        /// change notification and sets IsChanged.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            TuningEditor?.Dispose(); TuningEditor = null;
            ObjectTooltipEditor?.Dispose(); ObjectTooltipEditor = null;
        }

        public override void RecalculateBounds()
        {
            base.RecalculateBounds();

            // Runs only while the shared AutoFootprintHeight setting is on.
            if(AutoFootprintHeight)
            {
                foreach (var model in Models)
                {
                    // CurrentFootprint is resolved once per model but names the same footprint
                    // each time. With three models, AdjustHeight runs three times on one
                    // footprint, once with each model.
                    var footprint = CurrentFootprint;
                    footprint?.AdjustHeight(GlobalSource, model);
                }
            }    
        }

        /// <summary>
        /// Adds the object buy categories, followed by the gameplay-effect, OTG and water groups,
        /// after the base tag groups.
        /// </summary>
        protected override void InitTagManager(BuyBuildTagsManager tag_manager)
        {
            base.InitTagManager(tag_manager);

            tag_manager.AddBuyCatComfort();
            tag_manager.AddBuyCatSurfaces();
            tag_manager.AddBuyCatStorage();
            tag_manager.AddBuyCatEntertainment();
            tag_manager.AddBuyCatElectronics();
            tag_manager.AddBuyCatPlumbing();
            tag_manager.AddBuyCatAppliances();
            tag_manager.AddBuyCatLights();
            tag_manager.AddBuyCatDeco();
            tag_manager.AddBuyCatRoom();
            tag_manager.AddBuyCatBuild();
            tag_manager.AddBuyCatSkill();
            tag_manager.AddBuyCatVenue();
            tag_manager.AddBuyCatCommunitySpace();

            tag_manager.AddGameplayEffects();
            tag_manager.AddOTGObjects();
            tag_manager.AddWaterObjects();
        }

        /// <summary>
        /// The sender must be a BuildBuyCategory and the swatch resource an ObjectCatalogResource.
        /// Categories not listed below leave the Unused2 flags untouched.
        /// </summary>
        protected override void OnTagChanged(object sender, UpdateCatalogEventArgs e)
        {
            base.OnTagChanged(sender, e);

            var tag_cat_group = (BuildBuyCategory)sender;
            var data = (ObjectCatalogResource)e.SwatchResource;

            switch (tag_cat_group.Category)
            {
                case TagCategory.Build:
                    {
                        // The Build flag is true when any tag in the group is checked.
                        var catalog_has_tag = tag_cat_group.Tags.Any(x => x.IsChecked);
                        data.Unused2.Build = catalog_has_tag;
                        break;
                    }
                // catalog_has_tag means any tag in the group is checked, and the misc tags only
                // decide which flags get written. If the group contains both misc tags and only
                // some other tag is checked, both Appliances and Plumbing become true.
                case TagCategory.BuyCatPA:
                    {
                        // Do we have PA_MiscAppliance tag in this category?
                        var misc_appliances_tag = tag_cat_group.Tags.Any(x => x.Value == TagValue.BuyCatPA_MiscAppliance);

                        var misc_plumbing_tag = tag_cat_group.Tags.Any(x => x.Value == TagValue.BuyCatPA_MiscPlumbing);

                        // If so, is it checked?
                        var catalog_has_tag = tag_cat_group.Tags.Any(x => x.IsChecked);

                        if (misc_appliances_tag)
                        {
                            // If so, update byte with that information.
                            data.Unused2.Appliances = catalog_has_tag;
                        }

                        if (misc_plumbing_tag)
                        {
                            // If so, update byte with that information.
                            data.Unused2.Plumbing = catalog_has_tag;
                        }

                        break;
                    }
                case TagCategory.BuyCatLD:
                    {
                        var misc_lights_tag = tag_cat_group.Tags.Any(x => x.Value == TagValue.BuyCatLD_MiscLight);

                        var misc_decoration_tag = tag_cat_group.Tags.Any(x => x.Value == TagValue.BuyCatLD_MiscDecoration);

                        // If so, is it checked?
                        var catalog_has_tag = tag_cat_group.Tags.Any(x => x.IsChecked);

                        if (misc_lights_tag)
                        {
                            // If so, update byte with that information.
                            data.Unused2.Lights = catalog_has_tag;
                        }

                        // Rugs is written only inside this branch, and it is true only when the
                        // rug tag itself is checked rather than any tag in the group.
                        if (misc_decoration_tag)
                        {
                            // If so, update byte with that information.
                            data.Unused2.Decorative = catalog_has_tag;

                            // Additional rugs tag check
                            data.Unused2.Rugs = tag_cat_group.Tags.Any(x => x.Value == TagValue.BuyCatLD_Rug && x.IsChecked);
                        }
                        break;
                    }
                // Works like the PA case. A single checked tag sets both flags when both misc tags
                // are present in the group.
                case TagCategory.BuyCatEE:
                    {
                        var misc_electronics_tag = tag_cat_group.Tags.Any(x => x.Value == TagValue.BuyCatEE_MiscElectronics);
                        var misc_entertainment_tag = tag_cat_group.Tags.Any(x => x.Value == TagValue.BuyCatEE_MiscEntertainment);

                        // If so, is it checked?
                        var catalog_has_tag = tag_cat_group.Tags.Any(x => x.IsChecked);

                        if (misc_electronics_tag)
                        {
                            // If so, update byte with that information.
                            data.Unused2.Electronics = catalog_has_tag;
                        }

                        if (misc_entertainment_tag)
                        {
                            // If so, update byte with that information.
                            data.Unused2.Entertainment = catalog_has_tag;
                        }

                        break;
                    }
                // Three flags are gated by the presence of tags here. The bed tag drives the
                // Comfort flag, not a flag of its own.
                case TagCategory.BuyCatSS:
                    {
                        var misc_surface_tag = tag_cat_group.Tags.Any(x => x.Value == TagValue.BuyCatSS_MiscSurface);
                        var misc_storage_tag = tag_cat_group.Tags.Any(x => x.Value == TagValue.BuyCatSS_MiscStorage);
                        var misc_bed_tag = tag_cat_group.Tags.Any(x => x.Value == TagValue.BuyCatSS_Bed);

                        // If so, is it checked?
                        var catalog_has_tag = tag_cat_group.Tags.Any(x => x.IsChecked);

                        if (misc_surface_tag)
                        {
                            // If so, update byte with that information.
                            data.Unused2.Surfaces = catalog_has_tag;
                        }

                        if (misc_storage_tag)
                        {
                            // If so, update byte with that information.
                            data.Unused2.Storage = catalog_has_tag;
                        }

                        if (misc_bed_tag)
                        {
                            // If so, update byte with that information.
                            data.Unused2.Comfort = catalog_has_tag;
                        }

                        break;
                    }
            }
        }
    }
}
