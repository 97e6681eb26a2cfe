/*
 * Wraps one level of detail of an object model for the editor. It lazily builds mesh view models
 * from the ModelLOD, derives the geometry-state choices from those meshes, and produces localized
 * labels for the LOD. Before states are listed or a mesh is exported or imported, AddEmptyGeostate
 * pads every mesh in each of the root's LODs so that the meshes of a LOD share the same state ids.
 * Export and import write the ModelLOD and the parent's selected rig into a fresh temporary
 * folder, run Blender on them and delete the folder afterwards. After an import, the mesh, state
 * and selection caches are cleared through Window.BeginInvoke so the next reads rebuild them from
 * the new meshes.
 */
using SolneNia.Blender;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;
using SolneNia.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels;
using Geometry = SolneNia.Data.IO.BuyBuild.Geometry;

namespace SolneNia.ViewModels
{
	public class ObjectLodItem : LodItem, IExtraModels, IHasExportMeshes, ILevelOfDetail
	{
		private Geometry.Model model;
		/// <summary>
		/// Cached state list; null means not yet built, and ImportMesh sets it back to null.
		/// </summary>
		private GeometryStateItem[] states;
		private ModelLOD model_lod;
		private ModelLODEntry lod_entry;
		/// <summary>
		/// Lazily built wrappers around model_lod's meshes; null until Meshes is first read, and
		/// null again after an import.
		/// </summary>
		private IEnumerable<MeshItem> meshes;
		private GeometryStateItem _selectedState;
		
		public ObjectLodItem(ObjectCustomContentViewModel parent, ModelLOD model_lod, ModelLODEntry lodEntry, Geometry.Model model) : base(parent)
		{
			this.model = model;
			this.model_lod = model_lod;
			this.lod_entry = lodEntry;

			// Re-raises LodName when the language changes so the localized label updates; Dispose
			// removes this handler.
			Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
		}

		public IEnumerable<GeometryStateItem> States
		{
			get
			{
				// States are built once and cached until a mesh import clears them; AddEmptyGeostate
				// runs first so every mesh in every LOD carries the same state ids before they are
				// collected.
				if (this.states == null)
				{
					this.AddEmptyGeostate();
					// Distinct keeps first-seen order, so meshes with states {5, 7} and {7, 9}
					// give [5, 7, 9].
					uint[] lod_states = Meshes.OfType<ObjectMeshItem>().SelectMany(x => x.Mesh.GeometryStates).Select(x => x.State).Distinct().ToArray();
					if (!lod_states.Any())
					{
						this.states = Array.Empty<GeometryStateItem>();
					}
					else
					{
						this.states = lod_states.Select(x => new GeometryStateItem(this, x)).ToArray();
					}
				}
				return states;
			}
		}

		public GeometryStateItem SelectedState
		{
			get
			{
				// Reading this getter can build States, which runs AddEmptyGeostate and may add
				// entries to the meshes; the first state becomes the default.
				if (_selectedState == null && HasGeometryStates)
				{
					_selectedState = States.FirstOrDefault();
				}
				return _selectedState;
			}
			set
			{
				// A new state marks the item changed and rebuilds each mesh's display before the
				// vertex and polygon counts are announced again.
				if (!Equals(_selectedState, value))
				{
					_selectedState = value;
					IsChanged = true;
					this.OnPropertyChanged("SelectedState");
					this.RefreshMesh();
		
					this.OnPropertyChanged("VertexCount");
					this.OnPropertyChanged("PolygonCount");
				}
			}
		}

		public bool HasGeometryStates => States.Any();

		private void OnLocalizationOnLanguageChanged(object sender, EventArgs args)
		{
			OnPropertyChanged("LodName");
		}

		public ObjectCustomContentViewModel ObjectRoot => (ObjectCustomContentViewModel)Parent;

		public Geometry.Model Model => this.model;

		public ModelLODEntry ModelEntry => this.lod_entry;

		public override uint Level => (uint)this.lod_entry.Id;

		public override string ModelName
		{
			get
			{
				ObjectDefinitionResource bcon = (ObjectRoot.SelectedSwatch as ObjectSwatchItem).ObjectDefinition;
				// The label is the 1-based position of this model's key in the selected swatch's
				// definition: the third entry gives "Model #3", and if IndexOf reports -1 the
				// label is "Model #0".
				IResourceKey match = bcon.Model.Where(x => x.Equals(model.Key)).FirstOrDefault();
				int index = bcon.Model.IndexOf(match) + 1;

				return $"Model #{index}";
			}
		}

		public override string LodName
		{
			get
			{
				string lodName = "";
				// Each LOD id, including the four shadow LODs, selects its own localization key.
				switch (this.lod_entry.Id)
				{
					case ObjectLODID.HighDetail:
						lodName = "object_lod_high";
						break;

					case ObjectLODID.MediumDetail:
						lodName = "object_lod_medium";
						break;

					case ObjectLODID.LowDetail:
						lodName = "object_lod_low";
						break;

					case ObjectLODID.VeryLowDetail:
						lodName = "object_lod_very_low";
						break;

					case ObjectLODID.ShadowHighDetail:
						lodName = "object_lod_high_shadow";
						break;

					case ObjectLODID.ShadowMediumDetail:
						lodName = "object_lod_medium_shadow";
						break;

					case ObjectLODID.ShadowLowDetail:
						lodName = "object_lod_low_shadow";
						break;

					case ObjectLODID.ShadowVeryLowDetail:
						lodName = "object_lod_very_low_shadow";
						break;
				}

				string result = Localization.Get(lodName);

				// With several models the localized name gets the model's 1-based position as a
				// prefix, e.g. "[2] "; a selected swatch that is not an ObjectSwatchItem leaves
				// the name without a prefix.
				if (ObjectRoot.IsMultiMesh)
				{
					if (ObjectRoot.SelectedSwatch is ObjectSwatchItem bcon)
					{
						IResourceKey match = bcon.ObjectDefinition.Model.Where(x => x.Equals(model.Key)).FirstOrDefault();
						int index = bcon.ObjectDefinition.Model.IndexOf(match) + 1;

						result = $"[{index}] {result}";
					}
				}

				return result;
			} 
		}

		public override IEnumerable<MeshItem> Meshes
		{
			get
			{
				if (this.meshes == null)
				{
					// The list is stored before RefreshMesh and RefreshTexture run, because both
					// read Meshes again; with the field still null they would re-enter this getter
					// without end. ToList creates each ObjectMeshItem once, so the refreshes act
					// on the cached objects.
					this.meshes = this.model_lod.Meshes.Select((ModelMesh modelMesh) => new ObjectMeshItem(modelMesh, this)).ToList();
					this.RefreshMesh();
					this.RefreshTexture();
				}
				return this.meshes;
			}
		}
		
		public override IList<IPackedResource> GetMeshGroups()
		{
			// The LOD's only mesh group is its current ModelLOD, and ReplaceMeshGroups accepts the
			// same shape back.
			return new List<IPackedResource>() { ModelLOD };
		}

		/// <summary>
		/// 1-based position of this LOD among the root's preview LODs; an item not in that list
		/// shows as "Item 0".
		/// </summary>
		public override string PreviewName => $"Item {ObjectRoot.PreviewLods.ToList().IndexOf(this) + 1}";

		public override void ReplaceMeshGroups(IList<IPackedResource> mesh_groups)
		{
			// Only the first group is used, and First throws on an empty list. A ModelLOD replaces
			// both the field and the LOD entry's resource so both refer to the same object; other
			// types are ignored.
			if (mesh_groups.First() is ModelLOD mlod)
			{
				this.model_lod = mlod;
				this.lod_entry.Model.Resource = mlod;
			}
		}

		public ModelLOD ModelLOD => model_lod;

		public override IEnumerable<MeshData> RenderableMeshes => GetMeshData(this.model_lod);

		public IEnumerable<MeshData> GetMeshData(ModelLOD mlod)
		{
			// Only meshes flagged as renderable contribute their MeshData.
			return this.Meshes.Where(x => x.IsRenderable).Select(x => x.MeshData);
		}

		public override int PolygonCount => Meshes.Sum(x => x.PolygonCount);

		public override int VertexCount => Meshes.Sum(x => x.VertexCount);

		public void AddEmptyGeostate()
		{
			// Works over every LOD of the root, not just this one, and pads each LOD separately,
			// using only the state ids of that LOD's own meshes.
			foreach (LodItem lod in ObjectRoot.Lods)
			{
				uint[] lod_states = lod.Meshes.OfType<ObjectMeshItem>().SelectMany(x => x.Mesh.GeometryStates.Select(y => y.State)).Distinct().ToArray();

				foreach (ObjectMeshItem meshes in lod.Meshes.OfType<ObjectMeshItem>())
				{
					ModelMesh mesh = meshes.Mesh;
					InitGeostateMesh(lod_states, mesh);
				}
			}
		}

		static void InitGeostateMesh(uint[] lod_states, ModelMesh m)
		{
			// Meshes that have no states at all are left unchanged.
			if (m.GeometryStates.Any())
			{
				int set_prims = m.GeometryStates.Sum(x => x.PrimitiveCount);
				int set_verts = m.GeometryStates.Sum(x => x.VertexCount);

				// A whole-mesh state 0 is added only when three conditions hold. The LOD lacks
				// this fixed id. It has at most one state id, or the mesh's ranges cover no
				// primitives. The ranges cover fewer primitives or vertices than the mesh. For
				// example, a 300-primitive mesh with one 120-primitive state gains a state 0
				// spanning all 300 primitives from StartIndex.
				if (!lod_states.ToList().Contains(782826392u))
				{
					if (lod_states.Length <= 1 || set_prims == 0)
					{
						if (set_prims < m.PrimitiveCount || set_verts < m.VertexCount)
						{
							m.GeometryStates.Add(new GeometryState()
							{
								VertexCount = m.VertexCount,
								PrimitiveCount = m.PrimitiveCount,
								MinVertexIndex = 0,
								StartIndex = m.StartIndex,
								State = 0
							});
						}
					}
				}

				// Each state id that the LOD uses but this mesh lacks gets a full-mesh entry, so a
				// mesh with state 5 in a LOD using {5, 7} gains a whole-mesh state 7.
				foreach (uint state in lod_states)
				{
					GeometryState geostate = m.GeometryStates.FirstOrDefault(x => x.State == state);
					if (geostate == null)
					{
						geostate = new GeometryState()
						{
							VertexCount = m.VertexCount,
							PrimitiveCount = m.PrimitiveCount,
							MinVertexIndex = 0,
							StartIndex = m.StartIndex,
							State = state
						};
						m.GeometryStates.Add(geostate);
					}
				}
			}
		}

		public override async Task ExportMesh()
		{
			// Pads states first so the written ModelLOD carries matching state entries for every
			// mesh.
			AddEmptyGeostate();
			BlenderUtilities blender_util = ObjectRoot.Window.EnsureBlender(out bool result);

			// Nothing happens if EnsureBlender reports false or the save dialog is cancelled; the
			// file is shown only after the loading task has finished.
			if (result)
			{
				IFilePickerResult sfd = ObjectRoot.Window.GetSaveFilepath(FilePickerOptions.Blender());

				if (sfd.Result)
				{
					await ObjectRoot.Window.BeginLoading(Strings.editor_export_mesh_loading,
						() =>
						{
							blender_util.InstallAddon();
						    ExportMesh(blender_util, sfd.FileName);
						});
					UserFileUtil.ShowFile(sfd.FileName);
				}
			}
		}

		public override void ExportMesh(BlenderUtilities blender_util, string blender_path)
		{
			// Each export uses its own GUID-named folder under the script working path, so runs do
			// not share file names.
			string temp_path = Path.Combine(blender_util.ScriptWorkingPath, Guid.NewGuid().ToString());
			if (!Directory.Exists(temp_path))
			{
				Directory.CreateDirectory(temp_path);
			}
			
			try
			{
				string mlod_path = Path.Combine(temp_path, "bradato.mlod");
				string rig_path = Path.Combine(temp_path, "bradato.rig");
				// Blender writes to a file with the target's name inside the temp folder, and that
				// file is copied over the chosen path only after ExportMlod returns.
				string temp_blender_path = Path.Combine(temp_path, Path.GetFileName(blender_path));

				RigResource rig = ((ObjectCustomContentViewModel)Parent).SelectedRig.RigResource;

				using (FileStream writer = File.Create(mlod_path))
				{
					this.ModelLOD.Write(writer);
				}
				using (FileStream writer = File.Create(rig_path))
				{
					rig.Write(writer);
				}

				var meshes = this.Meshes.OfType<ObjectMeshItem>();
				int index = 0;

				// Textures are saved as 0.png, 1.png and so on by mesh position; the index
				// advances even when a mesh has no rendered bitmap, so the file numbers keep
				// matching mesh order.
				foreach (ObjectMeshItem om in meshes)
				{
					string path = Path.Combine(temp_path, $"{index}.png");
					om.RenderTexture?.Bitmap?.SaveFile(path);
			
					index++;
				}
		
				// The selected state id is passed as decimal text, or as an empty string when no
				// state is selected.
				string geostate = this.SelectedState?.State.ToString() ?? "";
		
				blender_util.ExportMlod(temp_blender_path, rig_path, mlod_path, geostate);
		
				File.Copy(temp_blender_path, blender_path, true);
			}
			finally
			{
				// Runs on success and on failure, removing the temp folder with all of its
				// contents.
				Directory.Delete(temp_path, true);
			}
		}

		public override async Task ImportMesh()
		{
			// As with export, states are padded before the ModelLOD is written for Blender.
			AddEmptyGeostate();
			BlenderUtilities blender_util = ObjectRoot.Window.EnsureBlender(out bool result);
			
			if (result)
			{
				IFilePickerResult ofd = ObjectRoot.Window.GetOpenFilepath(FilePickerOptions.Blender());

				if (ofd.Result)
				{
					await ObjectRoot.Window.BeginLoading(Strings.editor_import_mesh_loading,
						() =>
						{
							blender_util.InstallAddon();
				    		ImportMesh(blender_util, ofd.FileName);
						});
				}
			}
		}

		public override void ImportMesh(BlenderUtilities blender_util, string blender_path)
		{
			string script_path = blender_util.ScriptWorkingPath;
			string temp_path = Path.Combine(script_path, Guid.NewGuid().ToString());

			try
			{
				if (!Directory.Exists(temp_path))
				{
					Directory.CreateDirectory(temp_path);
				}

				string mlod_in_path = Path.Combine(temp_path, "bradato.mlod");
				string mlod_out_path = Path.Combine(temp_path, "bradato.out.mlod");
				string rig_path = Path.Combine(temp_path, "bradato.rig");

				RigResource rig = ((ObjectCustomContentViewModel)Parent).SelectedRig.RigResource;

				using (FileStream writer = File.Create(mlod_in_path))
				{
					this.ModelLOD.Write(writer);
				}
				using (FileStream writer = File.Create(rig_path))
				{
					rig.Write(writer);
				}

				DateTime before = File.GetLastAccessTime(mlod_in_path);

				string geostate = this.SelectedState?.State.ToString() ?? "";
				// Blender reads bradato.mlod and the rig and must write bradato.out.mlod; if it does not,
				// OpenRead throws and the temp folder is still removed.
				blender_util.ImportMlod(blender_path, mlod_in_path, rig_path, geostate);

				DateTime after = File.GetLastAccessTime(mlod_in_path);

				using (FileStream reader = File.OpenRead(mlod_out_path))
				{
					// The read LOD is given this LOD's key before reading, and only its mesh list
					// is taken over; the existing ModelLOD object and the LOD entry stay in place.
					ModelLOD external_lod = new ModelLOD();
					external_lod.Key.Set(ModelLOD.Key);
					external_lod.Read(reader);

					this.model_lod.Meshes = external_lod.Meshes;

					// Bounds are recomputed from the new meshes, and pos-scale values are reset,
					// before the view refresh is queued.
					this.ObjectRoot.RecalculateBounds();

					UpdatePosScales();

					// Clearing meshes, states and the selected state makes the next reads rebuild
					// them from the imported meshes; the old ObjectMeshItem wrappers are dropped
					// and every swatch reloads its textures.
					Window.BeginInvoke(() =>
					{
						this.meshes = null;
						this.states = null;
						this._selectedState = null;

						foreach (Sims4SwatchContent swatch in this.ObjectRoot.Swatches)
						{
							swatch.ReloadTextures();
						}

						OnPropertyChanged("Meshes");
						OnPropertyChanged("States");
						OnPropertyChanged("HasGeometryStates");
						OnPropertyChanged("SelectedState");
						OnPropertyChanged("PolygonCount");
						OnPropertyChanged("VertexCount");
						this.ObjectRoot.OnPropertyChanged("SelectedLodLevel");
						this.ObjectRoot.OnPropertyChanged("SelectedSwatch");
						this.ObjectRoot.SelectedSwatch.OnPropertyChanged("LocalTextures");
					});
				}
			}
			finally
			{
				Directory.Delete(temp_path, true);
			}
		}

		protected virtual void UpdatePosScales()
		{
			// Only LODs whose key group is 65536 or higher are changed.
			if (model_lod.Key.Group >= 65536)
			{
				foreach (ModelMesh mesh in model_lod.Meshes)
				{
					var mat_res = mesh.Material.Resource;

					// For a material set, the first entry decides; if that entry is not a
					// MaterialDefinition the result is null and the mesh is skipped.
					MaterialDefinition mat = mat_res is MaterialSet ms ? ms.Entries.Select(x => x.Material.Resource as MaterialDefinition).FirstOrDefault() : mat_res as MaterialDefinition;

					if (mat != null && mat.Shader != ShaderType.Shadowmap)
					{
						var scale_res = mesh.ScaleOffsets.Resource;
						if (scale_res is MaterialDefinition scale)
						{
							// Each float in the array returned by FloatValue for the first
							// PosScale item is overwritten with 1, e.g. [0.5, 2, 0.5] becomes [1,
							// 1, 1]; shadow-map meshes are skipped.
							var posscale = scale.Material.Items.FirstOrDefault(x => x.Field == ShaderField.PosScale);
							if (posscale != null)
							{
								var values = posscale.FloatValue;

								if (values != null)
								{
									for (int i = 0; i < values.Length; i++)
									{
										values[i] = 1F;
									}
								}
							}
						}
					}
				}
			}
		}
		public IEnumerable<object> ExtraModels => this.Meshes.OfType<ObjectMeshItem>().Select(x => x.Preview.Render);
		/// <summary>
		/// Export falls back to this LOD as a single export mesh when it has no geometry states;
		/// reading HasGeometryStates can build States and pad the meshes.
		/// </summary>
		public IEnumerable<IExportMesh> ExportMeshes => this.HasGeometryStates ? States : new IExportMesh[] { this };

		string ILevelOfDetail.LODName => LodName;

		public override void RefreshTexture()
		{
			// Reading Meshes here may first build the mesh cache, which calls RefreshMesh and
			// RefreshTexture itself.
			foreach (var mesh in this.Meshes.OfType<ObjectMeshItem>())
			{
				mesh.RefreshTexture();
			}
		}
		public override void RefreshMesh()
		{
			foreach (var mesh in this.Meshes.OfType<ObjectMeshItem>())
			{
				mesh.RefreshMesh();
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			// Pairs with the constructor's subscription so language changes no longer reach a
			// disposed item.
			Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;
		}
	}
}
