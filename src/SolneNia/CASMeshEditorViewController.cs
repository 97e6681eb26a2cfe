/*
 * Shows mesh statistics for a CASStandalone view model and lets the user pick a level of detail
 * and import or export a mesh. Assigning ViewModel fills the popup with LOD names, binds the two
 * buttons to the model's commands, and listens for changes to SelectedLod. Picking a popup entry
 * writes SelectedLod back to the model. Label refreshes triggered by events are queued onto the
 * main thread. Language and popup handlers are attached in ViewWillAppear and removed in
 * ViewDidDisappear.
 */
using System;
using System.Linq;
using AppKit;
using Foundation;
using SolneNia.Resources;
using SolneNia.ViewModels.CAS;

namespace SolneNia
{
	[Register("CASMeshEditorViewController")]
	public class CASMeshEditorViewController : NSViewController
	{
		public CASMeshEditorViewController (IntPtr handle) : base (handle)
		{
		}

		/// <summary>
		/// Queues the refresh on the main thread, because AppKit controls must be changed there.
		/// </summary>
		private void Localization_LanguageChanged(object sender, EventArgs e)
		{
			BeginInvokeOnMainThread(UpdateLabels);
		}

		public void UpdateLabels()
		{
			label_polygons.StringValue = Strings.editor_polygon_count;
			label_vertices.StringValue = Strings.editor_vertex_count;
			// With no model or no selected LOD, both counts show 0.
			label_polygon_count.StringValue = (ViewModel?.SelectedLod?.PolygonCount ?? 0).ToString();
            label_vertex_count.StringValue = (ViewModel?.SelectedLod?.VertexCount ?? 0).ToString();
            button_import.Title = Strings.editor_import_mesh;
            button_export.Title = Strings.editor_export_mesh;


		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();
			Localization.LanguageChanged += Localization_LanguageChanged;
			lod_combo_box.Activated += Lod_Combo_Box_Activated;
        }

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();
			lod_combo_box.Activated -= Lod_Combo_Box_Activated;
			Localization.LanguageChanged -= Localization_LanguageChanged;
		}

		private CASStandalone viewModel;

		/// <summary>
		/// The setter uses the outlets, so the view must be loaded before a model is assigned.
		/// </summary>
		public CASStandalone ViewModel 
		{
			get => viewModel;
			set
			{
				// The old model is unbound first so that a replaced model no longer drives the
				// buttons or the labels.
				if (ViewModel != null)
				{
					NSButtonCommandBindings.UnbindCommand(button_export);
					NSButtonCommandBindings.UnbindCommand(button_import);
					ViewModel.PropertyChanged -= OnCASChanged;
				}

				viewModel = value;

				// Assigning null clears nothing, so the popup and labels keep the previous model's
				// content.
				if (ViewModel != null)
				{
					lod_combo_box.RemoveAllItems();

					// Entries are added in Lods order, so a popup index equals the same index in
					// Lods; Lod_Combo_Box_Activated relies on this.
					foreach (var item in ViewModel.Lods)
						lod_combo_box.AddItem(item.LODName);

					// IndexOf returns -1 when SelectedLod is not in Lods.
					lod_combo_box.SelectItem(ViewModel.Lods.IndexOf(ViewModel.SelectedLod));

					NSButtonCommandBindings.BindCommand(button_export, ViewModel.ExportMeshCommand);
					NSButtonCommandBindings.BindCommand(button_import, ViewModel.ImportMeshCommand);
					ViewModel.PropertyChanged += OnCASChanged;
					UpdateLabels();
				}
			}
		}
		
		public void OnCASChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Only SelectedLod changes refresh the labels; all other property changes are ignored
			// here.
			if (e.PropertyName == nameof(CASStandalone.SelectedLod))
				BeginInvokeOnMainThread(UpdateLabels);
		}

        private void Lod_Combo_Box_Activated(object sender, EventArgs e)
        {
            // IndexOfSelectedItem is cast to int. ElementAtOrDefault yields null for any index
            // outside Lods, such as -1 when nothing is selected.
            ViewModel.SelectedLod = ViewModel.Lods.ElementAtOrDefault((int)lod_combo_box.IndexOfSelectedItem);
        }

		[Outlet]
		private NSButton button_export { get; set; }

		[Outlet]
		private NSButton button_import { get; set; }

		[Outlet]
		private NSTextField label_polygon_count { get; set; }

		[Outlet]
		private NSTextField label_polygons { get; set; }

		[Outlet]
		private NSTextField label_vertex_count { get; set; }

		[Outlet]
		private NSTextField label_vertices { get; set; }

		[Outlet]
		private NSPopUpButton lod_combo_box { get; set; }

		private void ReleaseDesignerOutlets()
		{
			if (lod_combo_box != null)
			{
				lod_combo_box.Dispose();
				lod_combo_box = null;
			}

			if (label_vertices != null)
			{
				label_vertices.Dispose();
				label_vertices = null;
			}

			if (label_vertex_count != null)
			{
				label_vertex_count.Dispose();
				label_vertex_count = null;
			}

			if (label_polygons != null)
			{
				label_polygons.Dispose();
				label_polygons = null;
			}

			if (label_polygon_count != null)
			{
				label_polygon_count.Dispose();
				label_polygon_count = null;
			}

			if (button_export != null)
			{
				button_export.Dispose();
				button_export = null;
			}

			if (button_import != null)
			{
				button_import.Dispose();
				button_import = null;
			}
		}
    }
}
