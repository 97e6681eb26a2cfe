/*
 * Wraps one level-of-detail entry of a build/buy object model for the editor. It lazily wraps the
 * ModelLOD's meshes as view items and collects the distinct geometry states found in them. The
 * selected state drives mesh refresh and the vertex and polygon counts. Export and import go
 * through Blender: the ModelLOD, plus a rig when one is selected, is written into a fresh
 * temporary folder, the Blender helper converts it, and the folder is deleted afterwards. After an
 * import, the ModelLOD's mesh list is replaced and the cached meshes, states and selection are
 * cleared on the UI thread so bindings rebuild them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SolneNia.Blender;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Material;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels;
using SolneNia.Shared.ViewModels.Objects;
using SolneNia.Util;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.BuildBuy;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// Before export, import or the first read of States, AddEmptyGeostate pads geometry states
    /// across every LOD of the parent. Mesh data itself stays in the shared ModelLOD, which this
    /// item edits in place.
    /// </summary>
    public class BuyBuildLodItem : LodItem, IExtraModels, IHasExportMeshes, ILevelOfDetail
    {
        private Model? model;
        private GeometryStateItem[]? states;
        private ModelLOD? model_lod;
        private ModelLODEntry? lod_entry;
        /// <summary>
        /// Null until Meshes is first read, and reset to null after an import so the wrappers are
        /// rebuilt from the new mesh list.
        /// </summary>
        private IEnumerable<MeshItem>? meshes;

        /// <summary>
        /// Null means no choice has been made yet; the getter then falls back to the first state.
        /// </summary>
        private GeometryStateItem? _selectedState;

        public BuyBuildLodItem(
            BuyBuildSims4CustomContent parent,
            ModelLOD model_lod,
            ModelLODEntry lodEntry,
            Model model) : base(parent)
        {
            this.model = model;
            this.model_lod = model_lod;
            this.lod_entry = lodEntry;
            // Dispose removes this handler, so a disposed item no longer reacts to language
            // changes.
            Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
        }

        public IEnumerable<GeometryStateItem> States
        {
            get
            {
                // Built once and cached. It is cleared only after an import.
                if (states == null)
                {
                    // Padding runs first so the state list reflects the padded meshes. This
                    // mutates the model data of every LOD of the parent, not just this one.
                    AddEmptyGeostate();
                    // Example: meshes holding states {A,B} and {B} become {A,B} and {A,B} after
                    // padding, so Distinct yields [A,B] and two GeometryStateItems are created.
                    var states = Meshes.OfType<ObjectMeshItem>().SelectMany(x => x.Mesh.GeometryStates).Select(x => x.State).Distinct().ToArray();
                    if (!states.Any())
                    {
                        this.states = new GeometryStateItem[0];
                    }
                    else
                    {
                        this.states = states.Select(x => new GeometryStateItem(this, x)).ToArray();
                    }
                }
                return this.states;
            }
        }

        public GeometryStateItem? SelectedState
        {
            get
            {
                // Only defaults when states exist. Assigning null later makes the next read fall
                // back to the first state again.
                if (_selectedState == null && HasGeometryStates)
                {
                    _selectedState = States.FirstOrDefault();
                }
                return _selectedState;
            }
            set
            {
                // An equal value returns early, so no refresh or change flag is triggered.
                if (Equals(_selectedState, value)) return;
                _selectedState = value;

                IsChanged = true;

                OnPropertyChanged();
                // The meshes are refreshed before the count notifications, so bindings read counts
                // from the refreshed mesh items.
                RefreshMesh();

                OnPropertyChanged(nameof(VertexCount));
                OnPropertyChanged(nameof(PolygonCount));
            }
        }

        public bool HasGeometryStates
        {
            get
            {
                // Reading this forces States to be built, which in turn runs AddEmptyGeostate.
                return States.Any();
            }
        }

        private void OnLocalizationOnLanguageChanged(object? sender, EventArgs args)
        {
            OnPropertyChanged(nameof(LodName));
        }

        public BuyBuildSims4CustomContent BuyBuildRoot => (BuyBuildSims4CustomContent)Parent;

        public Model? Model => model;

        public ModelLODEntry? ModelEntry => lod_entry;

        /// <summary>
        /// Assumes the LOD entry is set; the level is the numeric value of its LOD id.
        /// </summary>
        public override uint Level => (uint)lod_entry!.Id;

        public override string ModelName
        {
            get
            {
                var prefix = "Model";
                // In multi-mesh objects the selected swatch's per-model prefix is prepended. The
                // swatch is assumed non-null here, whereas LodName checks it.
                if (BuyBuildRoot.IsMultiMesh)
                {
                    var lod = model;
                    prefix = BuyBuildRoot.SelectedBuyBuildSwatch!.GetModelPrefix(lod!) + prefix;
                }
                return prefix;
            }
        }

        public override string LodName
        {
            get
            {
                string loc = "";
                // Maps each LOD id, including the four shadow variants, to its localization key.
                // Any other id keeps the empty key.
                switch (lod_entry!.Id)
                {
                    case ObjectLODID.HighDetail:
                        loc = "object_lod_high";
                        break;
                    case ObjectLODID.MediumDetail:
                        loc = "object_lod_medium";
                        break;
                    case ObjectLODID.LowDetail:
                        loc = "object_lod_low";
                        break;
                    case ObjectLODID.VeryLowDetail:
                        loc = "object_lod_very_low";
                        break;
                    case ObjectLODID.ShadowHighDetail:
                        loc = "object_lod_high_shadow";
                        break;
                    case ObjectLODID.ShadowMediumDetail:
                        loc = "object_lod_medium_shadow";
                        break;
                    case ObjectLODID.ShadowLowDetail:
                        loc = "object_lod_low_shadow";
                        break;
                    case ObjectLODID.ShadowVeryLowDetail:
                        loc = "object_lod_very_low_shadow";
                        break;
                }

                var name = Localization.Get(loc);

                // The swatch prefix is added only when the object is multi-mesh and a swatch is
                // selected.
                if (BuyBuildRoot.IsMultiMesh)
                {
                    if (BuyBuildRoot?.SelectedBuyBuildSwatch != null)
                    {
                        var lod = model;
                        name = BuyBuildRoot.SelectedBuyBuildSwatch.GetModelPrefix(lod!) + name;
                    }
                }

                return name;
            }
        }

        /// <summary>
        /// Returns the selected swatch's prefix when that swatch is an ObjectSwatchItem, and the
        /// supplied fallback otherwise.
        /// </summary>
        private string GetPrefixForModel(Model model, string prefix)
        {
            if (BuyBuildRoot.SelectedSwatch is ObjectSwatchItem swatch && swatch is ObjectSwatchItem)
            {
                return swatch.GetModelPrefix(model);
            }
            return prefix;
        }

        public override IEnumerable<MeshItem> Meshes
        {
            get
            {
                if (meshes == null)
                {
                    // The field is assigned before the refresh calls below. Those calls read
                    // Meshes again, and finding it non-null stops them from rebuilding the list in
                    // a loop.
                    meshes = model_lod!.Meshes.Select(modelMesh =>
                        new ObjectMeshItem(modelMesh, this)).ToList();

                    RefreshMesh();
                    RefreshTexture();
                }
                return meshes!;
            }
        }

        public override IList<IPackedResource> GetMeshGroups()
        {
            // This LOD exposes exactly one mesh group: its own ModelLOD.
            return new List<IPackedResource> { ModelLOD! };
        }

        /// <summary>
        /// One-based position among the root's preview LODs. An item not in that list gets "Item
        /// 0", because IndexOf returns -1.
        /// </summary>
        public override string PreviewName => $"Item {BuyBuildRoot.PreviewLods.ToList().IndexOf(this) + 1}";

        public override void ReplaceMeshGroups(IList<IPackedResource> mesh_groups)
        {
            // Only the first group is looked at. When it is a ModelLOD, both the cached field and
            // the LOD entry's resource reference are pointed at it, so later writes use the new
            // LOD.
            if (mesh_groups.First() is ModelLOD mesh_lod)
            {
                this.model_lod = mesh_lod;
                this.lod_entry!.Model.Resource = mesh_lod;
            }
        }

        public ModelLOD? ModelLOD => model_lod;

        public override IEnumerable<MeshData> RenderableMeshes => GetMeshData(model_lod!);

        public IEnumerable<MeshData> GetMeshData(ModelLOD mlod)
        {
            // Only mesh items flagged as renderable contribute their mesh data.
            return Meshes.Where(x => x.IsRenderable).Select(x => x.MeshData)!;
        }

        /// <summary>
        /// Counts are summed over every mesh item, renderable or not.
        /// </summary>
        public override int PolygonCount => Meshes.Sum(x => x.PolygonCount);

        public override int VertexCount => Meshes.Sum(x => x.VertexCount);

        public void AddEmptyGeostate()
        {
            // Every entry in the root's Lods is cast to BuyBuildLodItem; an entry of any other
            // type throws.
            foreach (BuyBuildLodItem lod in BuyBuildRoot.Lods)
            {
                var lod_states = lod.Meshes.OfType<ObjectMeshItem>().SelectMany(x => x.Mesh.GeometryStates.Select(y => y.State)).Distinct().ToArray();

                foreach (var item in lod.Meshes.OfType<ObjectMeshItem>())
                {
                    var mesh = item.Mesh;
                    // Each mesh that already has states gains the LOD's other states; see
                    // InitGeostateMesh.
                    InitGeostateMesh(lod_states, mesh);
                }

                // Meshes are grouped by vertex buffer key. A group is true only when every mesh in
                // it reports that it needs an empty state.
                var tflags = lod.Meshes.OfType<ObjectMeshItem>().GroupBy(x => x.Mesh.VertexBuffer.Resource.Key).ToArray().Select(g =>
                    g.All(x => x.Mesh.NeedsEmptyState())).ToArray();

                // The zero state is added only if the LOD lacks state 0x2EA8FB98 and at least one
                // vertex-buffer group asked for it. It then goes on every mesh in the LOD and
                // spans the whole mesh from its start index.
                if (!lod_states.ToList().Contains(0x2EA8FB98))
                {
                    if (tflags.Any(x => x))
                    {
                        foreach (var item in lod.Meshes.OfType<ObjectMeshItem>())
                        {
                            var mesh = item.Mesh;
                            mesh.GeometryStates.Add(new GeometryState
                            {
                                VertexCount = mesh.VertexCount,
                                PrimitiveCount = mesh.PrimitiveCount,
                                MinVertexIndex = 0,
                                StartIndex = mesh.StartIndex,
                                State = 0x00000000
                            });
                        }
                    }
                }
            }
        }

        private static void InitGeostateMesh(uint[] lod_states, ModelMesh m)
        {
            // Meshes with no states at all are left stateless.
            if (m.GeometryStates.Any())
            {
                foreach (var state in lod_states)
                {
                    var existing = m.GeometryStates.FirstOrDefault(x => x.State == state);
                    // Example: with lod_states [A,B] and a mesh holding only A, the mesh gains B
                    // covering its full vertex and primitive range.
                    if (existing == null)
                    {
                        existing = new GeometryState
                        {
                            VertexCount = m.VertexCount,
                            PrimitiveCount = m.PrimitiveCount,
                            MinVertexIndex = 0,
                            StartIndex = m.StartIndex,
                            State = state
                        };
                        m.GeometryStates.Add(existing);
                    }
                }
            }
        }

        public override async Task ExportMesh()
        {
            // States are padded before Blender sees the model, so the written ModelLOD carries
            // them.
            AddEmptyGeostate();

            var blender_util = await BuyBuildRoot.Window.EnsureBlender();
            // A null helper means Blender is unavailable, and the export stops silently.
            if (blender_util == null) return;

            var sfd = BuyBuildRoot.Window.GetSaveFilepath(FilePickerOptions.Blender());
            // A cancelled save dialog leaves everything untouched.
            if (sfd.Result)
            {
                await BuyBuildRoot.Window.BeginLoading(Strings.editor_export_mesh_loading, () =>
                {
                    blender_util.InstallAddon();
                    this.ExportMesh(blender_util, sfd.FileName);
                });

                // Runs after the loading task finishes, so the written file is revealed.
                UserFileUtil.ShowFile(sfd.FileName);
            }
        }

        public override void ExportMesh(BlenderUtilities blender_util, string blender_path)
        {
            // A new GUID folder per call keeps temporary files of separate exports apart.
            var task_dir = Path.Combine(blender_util.ScriptWorkingPath, Guid.NewGuid().ToString());
            if (!Directory.Exists(task_dir))
                Directory.CreateDirectory(task_dir);

            try
            {
                var mlod_path = Path.Combine(task_dir, "bradato.mlod");
                var rig_path = Path.Combine(task_dir, "bradato.rig");
                var out_path = Path.Combine(task_dir, Path.GetFileName(blender_path));

                using (var fs = File.Create(mlod_path))
                    ModelLOD!.Write(fs);

                // The rig is written only when the parent exposes a selected rig. Otherwise
                // rig_path is still passed, naming a file that was never created.
                if (Parent is IRigContentViewModel rigvm && rigvm.SelectedRig != null)
                {
                    using var fs = File.Create(rig_path);
                    rigvm.SelectedRig.RigResource.Write(fs);
                }

                // Textures are saved as 0.png, 1.png and so on in mesh order. A mesh without a
                // rendered bitmap is skipped, but the counter still advances so the numbers stay
                // aligned with mesh positions.
                var i = 0;
                foreach (var item in Meshes.OfType<ObjectMeshItem>())
                {
                    var path = Path.Combine(task_dir, $"{i}.png");
                    item.RenderTexture?.Bitmap?.SaveFile(path);
                    i++;
                }

                // Holds the selected state's decimal value, or an empty string when no state is
                // selected.
                var state_str = $"{SelectedState?.State}" ?? "";

                blender_util.ExportMlod(out_path, rig_path, mlod_path, state_str);

                // Blender writes inside the temporary folder first; the result then overwrites the
                // user's chosen file.
                File.Copy(out_path, blender_path, true);
            }
            finally
            {
                // Runs even if writing or Blender fails, removing the whole temporary folder.
                Directory.Delete(task_dir, true);
            }
        }

        public override async Task ImportMesh()
        {
            // Padding happens first, so the exported ModelLOD already has matching states for
            // Blender to map back to.
            AddEmptyGeostate();

            var blender_util = await BuyBuildRoot.Window.EnsureBlender();
            if (blender_util == null) return;

            var ofd = this.BuyBuildRoot.Window.GetOpenFilepath(FilePickerOptions.Blender());

            if (ofd.Result)
            {
                await BuyBuildRoot.Window.BeginLoading(Strings.editor_import_mesh_loading, () =>
                {
                    blender_util.InstallAddon();
                    ImportMesh(blender_util, ofd.FileName);
                });
            }
        }

        public override void ImportMesh(BlenderUtilities blender_util, string blender_path)
        {
            var task_dir = Path.Combine(blender_util.ScriptWorkingPath, Guid.NewGuid().ToString());

            try
            {
                if (!Directory.Exists(task_dir))
                    Directory.CreateDirectory(task_dir);

                var mlod_path = Path.Combine(task_dir, "bradato.mlod");
                var out_path_base = Path.Combine(task_dir, "bradato.out.mlod");
                var rigPath = Path.Combine(task_dir, "bradato.rig");

                // Unlike export, the rig is taken only when the parent is the build/buy content
                // itself.
                if (Parent is BuyBuildSims4CustomContent content && content.SelectedRig != null)
                {
                    RigResource rigResource = content.SelectedRig.RigResource;
                    using var fs = File.Create(rigPath);
                    rigResource.Write(fs);
                }

                using (var fs = File.Create(mlod_path))
                    ModelLOD!.Write(fs);

                var state_str = $"{SelectedState?.State}" ?? "";

                blender_util.ImportMlod(blender_path, mlod_path, rigPath, state_str);

                var out_path = $"{out_path_base}";

                // A missing output file means the conversion failed. The error is shown on the UI
                // thread and the method returns, with the finally block still cleaning up.
                if (!File.Exists(out_path))
                {
                    BuyBuildRoot.Window.BeginInvoke(() => {
                    BuyBuildRoot.Window.ShowBlenderInfo("An error occured importing " + LodName, "Import Error", blender_util); });
                    return;
                }

                using (var fs = File.OpenRead(out_path))
                {
                    // The new LOD takes the current key before reading. Only its meshes are copied
                    // into the existing ModelLOD, so the resource object referenced elsewhere
                    // stays the same.
                    var import_lod = new ModelLOD();
                    import_lod.Key.Set(ModelLOD.Key);
                    import_lod.Read(fs);
                    this.model_lod!.Meshes = import_lod.Meshes;
                    // Bounds and position scales are updated on the model data right away, before
                    // the UI refresh.
                    BuyBuildRoot.RecalculateBounds();
                    UpdatePosScales();

                    // On the UI thread, the caches are cleared so the next reads rebuild mesh
                    // wrappers, states and the default selection. Textures of all swatches are
                    // then reloaded and every dependent property is re-announced.
                    Window.BeginInvoke(() =>
                    {
                        meshes = null;
                        states = null;
                        _selectedState = null;
                        foreach (var s in BuyBuildRoot.Swatches)
                        {
                            s.ReloadTextures();
                        }
                        OnPropertyChanged(nameof(Meshes));
                        OnPropertyChanged(nameof(States));
                        OnPropertyChanged(nameof(HasGeometryStates));
                        OnPropertyChanged(nameof(SelectedState));

                        OnPropertyChanged(nameof(PolygonCount));
                        OnPropertyChanged(nameof(VertexCount));
                        BuyBuildRoot.OnPropertyChanged(nameof(BuyBuildRoot.SelectedLodLevel));
                        BuyBuildRoot.OnPropertyChanged(nameof(BuyBuildRoot.SelectedSwatch));

                        // A trim swatch is refitted from the first renderable mesh of the first
                        // imported mesh, or from null when none exists.
                        if (this.BuyBuildRoot.SelectedSwatch is BuildTrimSwatchContent swatch)
                        {
                            swatch.Trim.UpdateFromMesh(import_lod.Meshes.Take(1)
                                .SelectMany(x => x.RenderableMeshes)
                                .FirstOrDefault());
                        }
                    });
                }
            }
            finally
            {
                Directory.Delete(task_dir, true);
            }
        }

        protected virtual void UpdatePosScales()
        {
            // Applies only when the LOD key's group is at least 0x10000.
            if (this.model_lod!.Key.Group >= 0x10000)
            {
                foreach (var mesh in this.model_lod.Meshes)
                {
                    var mset_e = mesh.Material.Resource;
                    var first = mset_e as MaterialSet;
                    // The material definition is the first entry of a material set, or the mesh's
                    // material itself when it is a definition.
                    var md = first != null ? first.Entries.Select(x => x.Material.Resource as MaterialDefinition).FirstOrDefault() : mesh.Material.Resource as MaterialDefinition;

                    // Shadow-map materials and meshes without a definition are skipped.
                    if (md != null && md.Shader != ShaderType.Shadowmap)
                    {
                        if (mesh.ScaleOffsets.Resource is MaterialDefinition scaleOffsets)
                        {
                            var mat = scaleOffsets.Material;
                            var dataItem = mat.Items.FirstOrDefault(x => x.Field == ShaderField.PosScale);
                            var posScale = dataItem?.FloatValue;

                            if (posScale != null)
                            {
                                // Every component of the PosScale values is set to 1 in place. For
                                // example, [0.5, 0.5, 0.5] becomes [1, 1, 1].
                                for (int i = 0; i < posScale.Length; i++)
                                {
                                    posScale[i] = 1f;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Yields the render objects of renderable mesh items. Each one's Preview.Render is assumed
        /// to be set.
        /// </summary>
        public IEnumerable<object> ExtraModels => Meshes.OfType<ObjectMeshItem>().Where(x => x.IsRenderable).Select(x => x.Preview.Render!);

        /// <summary>
        /// Gives one export entry per geometry state when states exist, and this item alone
        /// otherwise.
        /// </summary>
        public IEnumerable<IExportMesh> ExportMeshes
        {
            get
            {
                if (HasGeometryStates)
                {
                    return States;
                }
                else
                {
                    return new[] { this };
                }
            }
        }

        string ILevelOfDetail.LODName => LodName;

        /// <summary>
        /// Forwards the texture refresh to every mesh item.
        /// </summary>
        public override void RefreshTexture()
        {
            foreach (var mesh in Meshes.OfType<ObjectMeshItem>())
            {
                mesh.RefreshTexture();
            }
        }

        /// <summary>
        /// Forwards the mesh refresh to every mesh item.
        /// </summary>
        public override void RefreshMesh()
        {
            foreach (var mesh in Meshes.OfType<ObjectMeshItem>())
            {
                mesh.RefreshMesh();
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            // Undoes the constructor's subscription after base cleanup.
            Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;
        }
    }
}
