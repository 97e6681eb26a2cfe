/*
 * View model for one standalone CAS part and its swatches, built on the catalog base class that
 * owns swatch selection, packages and previews. It exposes lazily built LOD items, states,
 * categorization and a preview mannequin, all read from the selected CASSwatch's CASPart, and
 * keeps them in step through property-change notifications and swatch-change overrides. New
 * swatches are cloned from the selected part with re-keyed, timestamp-hashed resources added to
 * the local package. IncludeMesh copies the region map and geometry into the local package,
 * re-keying them unless the item is an override. Mesh import and export go through Blender inside
 * a loading window.
 */
using SolneNia.Data.IO.Tags;
#nullable enable

using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.CAS;
using SolneNia.ViewModels.CAS.Categorization;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Thumbnails;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.ComponentModel;
using System.Collections.Generic;
using SolneNia.Blender;
using SolneNia.Util;
using SolneNia.Data.Util;
using SolneNia.Resources;
using System.Threading.Tasks;

namespace SolneNia.ViewModels.CAS
{
    public class CASStandalone : CatalogSims4CustomContent<CASPartResource>, IHasExportMeshes, IHasLevelOfDetail, IHasSwatchTuningEditor
    {
        #region Fields

        /// <summary>
        /// Lazily set to the first LOD by SelectedLod; cleared in Dispose.
        /// </summary>
        private CASLODItem? selected_lod;
        /// <summary>
        /// Cache for UsesEAPrototype; null means not yet computed.
        /// </summary>
        private bool? is_ea_prototype;
        private IMannequin? _mannequin;

        #endregion

        /// <summary>
        /// Chains to the full constructor with no selected swatch and no mannequin.
        /// </summary>
        public CASStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id)
            : this(window, remoteSource, localPackage, prototype_id, 0UL, null)
        {
        }

        public CASStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id = 0UL, ulong selected_swatch = 0UL, IMannequin? manneqin = null)
            : base(window, remoteSource, localPackage, prototype_id)
        {
            // A mannequin passed in here is used as-is, so the Mannequin getter skips creating its
            // own.
            _mannequin = manneqin;
            ExportMeshCommand = new GenericAsyncUserCommand(CanExportMesh, ExecuteExportMesh);
            ImportMeshCommand = new GenericAsyncUserCommand(CanImportMesh, ExecuteImportMesh);
            // Created after the commands because the editor receives this object and may read it
            // while being set up.
            TuningEditor = new CASTuningEditor(this);
        }

        #region Properties

        public bool HasMeshes => Lods.Any();

        private CASCategorizationManagerViewModel? categorization;

        /// <summary>
        /// Built on first read, so SelectedCASSwatch must already be valid at that point; the
        /// PropertyChanged subscription made here is removed again in Dispose.
        /// </summary>
        public CASCategorizationManagerViewModel Categorization
        {
            get
            {
                if(categorization == null)
                {
                    categorization = new CASCategorizationManagerViewModel(Window);
                    categorization.LocalPackage = LocalPackage;
                    categorization.SelectedSwatch = SelectedCASSwatch.CASPart;
                    categorization.PropertyChanged += CategorizationOnPropertyChanged;
                }
                return categorization;
            }
            set
            {
                if(Equals(categorization, value))
                {
                    return;
                }
                categorization = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Categorization));
            }
        }

        /// <summary>
        /// Resyncs the mannequin only when the part's species or age/gender no longer matches it.
        /// The steps match UpdateMannequin but have no exception handling, so a failure here
        /// reaches the event raiser.
        /// </summary>
        private void CategorizationOnPropertyChanged(object? sender, PropertyChangedEventArgs property_changed_event_args)
        {
            if (SelectedCASSwatch.CASPart.AgeGender.Value != Mannequin.AgeGender.Value || SelectedCASSwatch.CASPart.Species != Mannequin.Species)
            {
                Mannequin.Species = SelectedCASSwatch.CASPart.Species;
                Mannequin.AgeGender = SelectedCASSwatch.CASPart.AgeGender;
                // Occult tags are the tag values whose category is Occult, so a part with no such
                // tags gives an empty array.
                Mannequin.OccultTags = SelectedCASSwatch.CASPart.Tags
                    .Where(x => x.Category == TagCategory.Occult)
                    .Select(x => x.TagValue)
                    .ToArray();
                Mannequin.FocusBodyType = SelectedCASSwatch.CASPart.BodyType;
                Mannequin.Update(SelectedCASSwatch.CASPart);
            }
        }

        protected override int SwatchIndexDistance => 5;
        
        /// <summary>
        /// Computed once; if the lookup throws, the exception is logged and false is cached. Only
        /// this class can clear the private cache, and the shown code never does.
        /// </summary>
        public override bool UsesEAPrototype
        {
            get
            {
                if (is_ea_prototype == null)
                {
                    try
                    {
                        is_ea_prototype = AppModel.Instance.GameFileTable.IsGamePrototype(CASPartResource.Type, SelectedSwatch
                            .SwatchResource.PrototypeId);
                    }
                    catch (Exception exception)
                    {
                        Logging.BRADATOLog.Instance.Log(exception);
                        is_ea_prototype = false;
                    }
                }
                
                return is_ea_prototype.Value;
            }
        }

        /// <summary>
        /// Returns null when no mannequin was given and PreviewRenderers.Mannequin has no factory.
        /// </summary>
        public IMannequin Mannequin
        {
            get
            {
                if (_mannequin == null && PreviewRenderers.Mannequin != null)
                {
                    // The new mannequin is stored before UpdateMannequin runs, so
                    // UpdateMannequin's own read of Mannequin returns it instead of reaching this
                    // branch again.
                    _mannequin = PreviewRenderers.Mannequin.Invoke(GlobalSource);
                    _mannequin?.InitializeParts();

                    UpdateMannequin();
                }
                return _mannequin;
            }

            set
            {
                if(Equals(_mannequin, value))
                {
                    return;
                }
                _mannequin = value;
                IsChanged = true;
				// Categorization is notified as well, so bindings that go through it refresh
				// together with the mannequin.
				OnPropertyChanged(nameof(Categorization));
				OnPropertyChanged(nameof(Mannequin));
			}
        }

        /// <summary>
        /// Copies species, age/gender, occult tags and focus body type from the selected part, then
        /// calls Update with the part. Errors are shown to the user through the window's dispatcher
        /// instead of being thrown.
        /// </summary>
        private void UpdateMannequin()
        {
            try
            {
                if (Mannequin != null && SelectedCASSwatch != null)
                {
                    Mannequin.Species = SelectedCASSwatch.CASPart.Species;
                    Mannequin.AgeGender = SelectedCASSwatch.CASPart.AgeGender;
                    Mannequin.OccultTags = SelectedCASSwatch.CASPart.Tags
                        .Where(x => x.Category == TagCategory.Occult)
                        .Select(x => x.TagValue)
                        .ToArray();
                    Mannequin.FocusBodyType = SelectedCASSwatch.CASPart.BodyType;
                    Mannequin.Update(SelectedCASSwatch.CASPart);
                }
            }
            catch (Exception exception)
            {
                Window.BeginInvoke(() => Window.ShowException(exception));
            }
        }

        public ICommand ExportMeshCommand
        {
            get => export_mesh_command;
            set
            {
                if(Equals(export_mesh_command, value))
                {
                    return;
                }
                export_mesh_command = value;
                IsChanged = true;
                OnPropertyChanged("ExportMeshCommand");
            }
        }

        public ICommand ImportMeshCommand
        {
            get => import_mesh_command;
            set
            {
                if(Equals(import_mesh_command, value))
                {
                    return;
                }
                import_mesh_command = value;
                IsChanged = true;
                OnPropertyChanged("ImportMeshCommand");
            }
        }

        private CASTuningEditor tuning_editor;

        public CASTuningEditor TuningEditor
        {
            get => tuning_editor;
            set
            {
                if(Equals(tuning_editor, value))
                {
                    return;
                }
                tuning_editor = value;
                IsChanged = true;
                // Raised under the explicit interface name so bindings through
                // IHasSwatchTuningEditor also refresh.
                OnPropertyChanged("SolneNia.Shared.IHasSwatchTuningEditor.TuningEditor");
                OnPropertyChanged(nameof(TuningEditor));
            }
        }

        public ICommand? ExportTextureCommand => SelectedSwatch?.ExportTextureCommand;

        public ICommand? ImportTextureCommand => SelectedSwatch?.ImportTextureCommand;

        private CASLodState? selected_state;

        /// <summary>
        /// Falls back to the first state of the selected LOD and keeps it until it is set again;
        /// with no states it stays null and is looked up again on the next read.
        /// </summary>
        public CASLodState SelectedState
        {
            get
            {
                if(selected_state == null)
                {
                    selected_state = States.FirstOrDefault();
                }
                return selected_state;
            }

            set
            {
                if(Equals(selected_state, value))
                {
                    return;
                }
                selected_state = value;
                IsChanged = true;
                if(SelectedLod != null)
                {
                    // Vertex and polygon counts are raised on the LOD because they depend on the
                    // chosen state.
                    SelectedLod.OnPropertyChanged("VertexCount");
                    SelectedLod.OnPropertyChanged("PolygonCount");
                }                
                OnPropertyChanged("SelectedState");
                OnPropertyChanged("SelectedSwatch");
            }
        }

        public bool IsHair => SelectedCASSwatch.CASPart.BodyType == BodyType.Hair;

        /// <summary>
        /// Unlike HasMeshes, this is true only when at least one part has geometry with at least
        /// one vertex.
        /// </summary>
        public bool HasMesh => Lods.Any() && Lods
            .SelectMany(x => x.Parts)
            .Any(x => x.Geometry != null && x.Geometry.Vertices.Any());

        private ObservableCollection<CASLODItem>? lods;

        /// <summary>
        /// Built once from the selected part's LODs, sorted by Level, so index 0 is the lowest
        /// level. Later swatch changes do not rebuild it unless a new collection is assigned.
        /// </summary>
        public ObservableCollection<CASLODItem> Lods
        {
            get
            {
                if (lods == null)
                {
                    lods = new ObservableCollection<CASLODItem>();
                    foreach (CASPartLod lod in SelectedCASSwatch.CASPart.Lods.OrderBy(x => x.Level))
                    {
                        lods.Add(new CASLODItem(RemoteSource, LocalPackage, this, lod));
                    }
                }
                return lods;
            }
            set
            {
                if(Equals(lods, value))
                {
                    return;
                }
                lods = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HasMeshes));
                OnPropertyChanged(nameof(HasMesh));
                OnPropertyChanged(nameof(SelectedLod));
                OnPropertyChanged(nameof(States));
                OnPropertyChanged(nameof(SelectedState));

                // Explicit-interface names are raised too, so views bound through
                // IHasLevelOfDetail refresh.
                OnPropertyChanged("SolneNia.ViewModels.Generic.IHasLevelOfDetail.SelectedLod");
                OnPropertyChanged(nameof(ExportMeshes));
                OnPropertyChanged("SolneNia.ViewModels.Generic.IHasLevelOfDetail.Lods");
                OnPropertyChanged("Lods");
            }
        }

        /// <summary>
        /// Defaults to the first LOD of Lods. Setting it also pushes the level to the mannequin and
        /// refreshes the dependent States and SelectedState.
        /// </summary>
        public CASLODItem? SelectedLod
        {
            get
            {
                if(selected_lod == null)
                {
                    selected_lod = Lods.FirstOrDefault();
                }
                return selected_lod;
            }
            set
            {
                if(Equals(selected_lod, value))
                {
                    return;
                }
                selected_lod = value;
                IsChanged = true;
                OnPropertyChanged(nameof(States));
                OnPropertyChanged(nameof(SelectedState));
                OnPropertyChanged("SolneNia.ViewModels.Generic.IHasLevelOfDetail.SelectedLod");
                if (Mannequin != null && selected_lod != null)
                {
                    Mannequin.LodLevel = selected_lod.Level;
                }
                OnPropertyChanged(nameof(SelectedLod));
                OnPropertyChanged(nameof(SelectedSwatch));
            }
        }

        /// <summary>
        /// Keeps the same texture type selected when moving between swatches. For example, if the
        /// old swatch showed its normal texture, the new swatch selects its own texture with that
        /// type, or null if it has none.
        /// </summary>
        public override void OnSelectedSwatchChanging(Sims4SwatchContent? selected_swatch, Sims4SwatchContent? value)
        {
            base.OnSelectedSwatchChanging(selected_swatch, value);
            CASSwatch? previous_swatch = (CASSwatch?)selected_swatch;
            CASSwatch? new_swatch = (CASSwatch?)value;

            if (new_swatch == null || previous_swatch == null)
            {
                return;
            }

            new_swatch.SelectedTexture = new_swatch.Textures?.OfType<CASSwatchTexture>()
                .FirstOrDefault(x => ((CASSwatchTexture?)previous_swatch.SelectedTexture)?.TextureType == x.TextureType);
        }

        public override void OnSelectedSwatchChanged()
        {
            base.OnSelectedSwatchChanged();
            if (SelectedSwatch != null)
            {
                // Resets the texture to the default after the change and points categorization at
                // the new part; reading Categorization here may create it.
                SelectedSwatch.SelectedTexture = SelectedSwatch.DefaultTexture;
                Categorization.SelectedSwatch = SelectedCASSwatch.CASPart;
            }
            OnPropertyChanged(nameof(SelectedCASSwatch));
        }

        public override void UpdatePreview()
        {
            base.UpdatePreview();
            if (Mannequin != null && SelectedCASSwatch != null)
            {
                UpdateMannequin();
            }
        }

        /// <summary>
        /// Null when the part's region map key resolves to no resource; IncludeMesh stops early in
        /// that case.
        /// </summary>
        public RegionMap? RegionMap => FindResource<RegionMap>(SelectedCASSwatch.CASPart.RegionMap);

        /// <summary>
        /// Uses the local source only when the local package already holds at least one geometry
        /// resource; otherwise meshes are read from the global source.
        /// </summary>
        protected override IResourceProvider DefaultResourceProvider()
        {
            if (!LocalPackage.Entries.Any(x => x.Type == GeometryResource.Type))
            {
                return GlobalSource;
            }
            return LocalSource;
        }

        public IEnumerable<CASLodState> States => SelectedLod == null ? Enumerable.Empty<CASLodState>() : SelectedLod.States;

        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new CASSwatch(RemoteSource, LocalPackage, this, (CASPartResource)resource);
        }

        public override CatalogThumbnailManager CreateThumbnailManager()
        {
            return new CASThumbnailManager(this)
            {
                IsMale = SelectedCASSwatch.CASPart.AgeGender is { Male: true, Female: false }
            };
        }

        #endregion

        private ICommand? export_mesh_command;
        private ICommand? import_mesh_command;

        /// <summary>
        /// Throws InvalidCastException when the selected swatch is not a CASSwatch; the ! only
        /// silences the null warning.
        /// </summary>
        public CASSwatch SelectedCASSwatch => (CASSwatch)SelectedSwatch!;

        /// <summary>
        /// Removes the variant thumbnail, the diffuse map and its LRLE-typed twin, then the part
        /// itself, before the base class removes its own data.
        /// </summary>
        protected override void RemoveSwatchData()
        {
            LocalPackage.Remove(PartResource.VariantThumb);
            LocalPackage.Remove(PartResource.DiffuseMap);
            LocalPackage.Remove(PartResource.DiffuseMap!.OfType(LRLEImageResource.Type));
            LocalPackage.Remove(PartResource);
            base.RemoveSwatchData();
        }

        /// <summary>
        /// Copies the region map and all non-local geometry into the local package. Unless this is
        /// an override, it gives them new keys and rewrites every swatch's references to use them.
        /// </summary>
        public void IncludeMesh()
        {
            if (RegionMap == null)
            {
                return;
            }

            // Salt for the new keys: the timestamp plus the package file name.
            string timestamp = CloneEngine.GetTimestamp(DateTime.Now) + "_" + LocalPackage.Filename;

            RegionMap region_map = RegionMap;
            // Only a region map not already in the local package is copied; otherwise the existing
            // one is used, and its key is still assigned to every swatch below.
            if (LocalSource.Find(RegionMap.Key) == null)
            {
                region_map = RegionMap.Copy();
                if (!IsOverride)
                {
                    // The region map's group is replaced by GroupHighBit, while model keys below
                    // keep their group and only gain the bit.
                    region_map.Key.Group = CloneEngine.GroupHighBit;
                    // ulong plus string concatenates text, so for instance 42 and salt "T_pkg" the
                    // hashed input is "42T_pkg".
                    region_map.Key.Instance = FNV.Hash64(region_map.Key.Instance + timestamp);

                    foreach (RegionMapEntry entry in region_map.Entries)
                    {
                        foreach (ResourceKey key in entry.Models)
                        {
                            // These model keys are changed in place inside the copied region map.
                            key.Instance = FNV.Hash64(key.Instance + timestamp);
                            key.Group |= CloneEngine.GroupHighBit;
                        }
                    }                  
                }
                LocalPackage.Add(region_map, DBPFCompressionType.Zlib);
            }

            Dictionary<IResourceKey, IResourceKey> replace_keys = new Dictionary<IResourceKey, IResourceKey>();
            // Parts are grouped by GeometryKey so a mesh shared by several LODs or parts is copied
            // once; parts with no geometry drop out.
            foreach (GeometryResource geometry_resource in Lods.SelectMany(x => x.Parts.Where(y => !y.IsLocal))
                         .GroupBy(x => x.GeometryKey)
                         .Select(x => x.First().Geometry?.Copy())
                         .Where(x => x != null)
                         .ToArray())
            {
                IResourceKey old_key = new ResourceKey(geometry_resource!.Key);
                if (!IsOverride)
                {
                    geometry_resource.Key.Instance = FNV.Hash64(geometry_resource.Key.Instance + timestamp);
                    geometry_resource.Key.Group |= CloneEngine.GroupHighBit;
                    // Records old→new key so LOD model references in every swatch can be rewritten
                    // below.
                    replace_keys[old_key] = new ResourceKey(geometry_resource.Key);
                }
                else
                {
                    // Override meshes keep their key, so any cached copy is dropped to make later
                    // reads pick up the local one.
                    UnCache(geometry_resource.Key);
                }
                LocalPackage.Add(geometry_resource, DBPFCompressionType.Zlib);
            }

            if (!IsOverride)
            {
                foreach (CASSwatch swatch in Swatches.OfType<CASSwatch>())
                {
                    foreach (CASPartLod lod in swatch.CASPart.Lods)
                    {
                        foreach (IResourceKey key in lod.LodModels)
                        {
                            // Matching depends on IResourceKey equality; matched keys are changed
                            // in place inside each swatch's CASPart.
                            if (replace_keys.Keys.Contains(key))
                            {
                                IResourceKey resource_key = replace_keys[key];
                                key.Instance = resource_key.Instance;
                                key.Group = resource_key.Group;
                            }
                        }
                    }

                    swatch.CASPart.RegionMap = region_map.Key;
                }
            }

            // Categorization is refreshed so it reflects the newly local resources.
            SelectedCASSwatch.Categorization.Refresh();
            OnPropertyChanged(nameof(HasMesh));
        }

        /// <summary>
        /// Clones the selected part into a new swatch resource with a new name, key, diffuse map
        /// and thumbnail, all added to the local package.
        /// </summary>
        protected override ISwatchResource CreateSwatchData()
        {
            CASPartResource spart = PartResource.Copy();
			ushort secondary_display_index = spart.SecondaryDisplayIndex;
			// ushort arithmetic wraps: 10 becomes 15, but 65533 becomes 2.
			spart.SecondaryDisplayIndex = (ushort) (secondary_display_index + 5);
			List<string> name_parts = spart.Name.Split('_').ToList();
			string timestamp = CloneEngine.GetTimestamp(DateTime.Now);
			// A numeric last segment is replaced, so "top_01" becomes "top_<timestamp>", while
			// "top_red" becomes "top_red_<timestamp>". A name with no underscores is a single
			// segment and is replaced entirely if numeric.
			if (decimal.TryParse(name_parts.Last(), out _))
			{
				name_parts[name_parts.Count - 1] = timestamp;
			}
			else
			{
				name_parts.Add(timestamp);
			}
			spart.Name = string.Join("_", name_parts);
			spart.Key.Instance = FNV.Hash64(timestamp) | CloneEngine.InstanceHighBit;
			// Casting int.MinValue to uint sets only bit 31, so this turns on the top bit of the
			// 32-bit group.
			spart.Key.Group |= unchecked((uint) int.MinValue);

            LocalPackage.Add(spart, DBPFCompressionType.Zlib);

            if (spart.DiffuseMap.Type > 0)
            {
                // The LRLE form of the diffuse map is tried first, then the key as given, read as
                // RLE2.
                Sims4Image? diffuse_map = GlobalSource.Find(spart.DiffuseMap.OfType(LRLEImageResource.Type))
                    ?.Data<LRLEImageResource>();
                diffuse_map ??= GlobalSource.Find(spart.DiffuseMap)?.Data<RLE2ImageResource>();
                if (diffuse_map != null)
                {
                    Sims4Image image = diffuse_map.Copy();
                    // The copied image is keyed by the new part name, so each clone gets its own
                    // diffuse instance.
                    image.Key.Instance = FNV.Hash64(spart.Name) | CloneEngine.InstanceHighBit;
                    image.Key.Group |= CloneEngine.GroupHighBit;
                    spart.DiffuseMap = image.Key;
                    LocalPackage.Add(image, DBPFCompressionType.Zlib);
                }
            }
            if (spart.VariantThumb.Instance != 0)
            {
                DSTImageResource? variant_thumb = GlobalSource.Find(spart.VariantThumb)?.Data<DSTImageResource>().Copy();

                if (variant_thumb != null)
                {
                    // The thumbnail keeps its group; only its instance changes, hashed from the
                    // name plus "thumb".
                    variant_thumb.Key.Instance = FNV.Hash64(spart.Name + "thumb");
                    spart.VariantThumb = variant_thumb.Key;
                    LocalPackage.Add(variant_thumb, DBPFCompressionType.Zlib);
                }
            }

            return spart;
        }

        #region Properties

        /// <summary>
        /// Null when no swatch is selected; CatalogNameKey and CatalogDescKey would then throw
        /// NullReferenceException.
        /// </summary>
        public CASPartResource PartResource => (CASPartResource)SelectedSwatch?.SwatchResource!;
        public override uint CatalogNameKey => PartResource.PartTitleKey;
        public override uint CatalogDescKey => PartResource.PartDescriptionKey;
        public override string Name => PartResource?.Name!;

        public override string ToString()
        {
            return PartResource?.Name ?? base.ToString()!;
        }

        #endregion

        /// <summary>
        /// Needs Blender and a selected LOD; the add-on is installed and the mesh imported inside
        /// the loading window. Cancelling the file picker ends the call quietly.
        /// </summary>
        private async Task ExecuteImportMesh()
        {
            BlenderUtilities? blender_util = await Window.EnsureBlender();
            if (SelectedLod == null || blender_util == null)
            {
                return;
            }
            IFilePickerResult result = Window.GetOpenFilepath(FilePickerOptions.Blender());
            if (!result.Result)
            {
                return;
            }
            await Window.BeginLoading(Strings.editor_import_mesh_loading, (() =>
            {
                blender_util.InstallAddon();
                SelectedLod.ImportMesh(blender_util, result.FileName);
            }));
        }

        /// <summary>
        /// Both commands are enabled only while a LOD is selected, which the ! in ExecuteExportMesh
        /// relies on.
        /// </summary>
        public Task<bool> CanImportMesh()
        {
            return Task.FromResult(SelectedLod != null);
        }

        public Task<bool> CanExportMesh()
        {
            return Task.FromResult(SelectedLod != null);
        }

        /// <summary>
        /// Same flow as import, except the exported file is revealed to the user after the loading
        /// window finishes.
        /// </summary>
        private async Task ExecuteExportMesh()
        {
            BlenderUtilities? blender_util = await Window.EnsureBlender();
            if (blender_util == null)
            {
                return;
            }
            IFilePickerResult result = Window.GetSaveFilepath(FilePickerOptions.Blender());
            if (!result.Result)
            {
                return;
            }
            await Window.BeginLoading(Strings.editor_export_mesh_loading, (() =>
            {
                blender_util.InstallAddon();
                SelectedLod!.ExportMesh(blender_util, result.FileName);
            }));
            UserFileUtil.ShowFile(result.FileName);
        }

        #region IHasExportSkin

        public IEnumerable<IExportMesh> ExportMeshes => Lods;
        IEnumerable<ILevelOfDetail> IHasLevelOfDetail.Lods => Lods.OfType<ILevelOfDetail>();
        /// <summary>
        /// Assigning through the interface casts to CASLODItem, so another ILevelOfDetail type
        /// throws InvalidCastException; null clears the selection.
        /// </summary>
        ILevelOfDetail? IHasLevelOfDetail.SelectedLod
        {
            get => SelectedLod;
            set
            {
                if (Equals(SelectedLod, value))
                {
                    return;
                }
                SelectedLod = (CASLODItem)value!;
                IsChanged = true;
                OnPropertyChanged("SolneNia.ViewModels.Generic.IHasLevelOfDetail.SelectedLod");
            }
        }

        #endregion

        ISwatchTuningEditor IHasSwatchTuningEditor.TuningEditor => TuningEditor;

        /// <summary>
        /// Disposes the LODs over a copy of the collection, then clears it. The categorization
        /// handler is detached before its model is disposed so no late event reaches this object.
        /// TuningEditor is cleared through its setter, which raises change notifications.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (lods != null)
            {
                foreach (CASLODItem lod in lods.ToArray())
                {
                    lod.Dispose();
                }
                lods.Clear();
            }
            selected_lod = null;
            if (categorization != null)
            {
                categorization.PropertyChanged -= CategorizationOnPropertyChanged;
                categorization.Dispose();
                categorization = null;
            }
            if (_mannequin != null)
            {
                _mannequin?.Dispose();
                _mannequin = null;
            }

            TuningEditor?.Dispose();
            TuningEditor = null;
        }
    }
}
