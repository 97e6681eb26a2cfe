/*
 * Edits the meshes of one level of detail in build/buy content: a popup picks the LOD, two tables
 * list its mesh groups and geometry states, labels show polygon and vertex counts, and buttons
 * import or export the mesh and adjust the footprint. The controller is data source and delegate
 * of both tables and tells the callbacks apart by comparing the table argument with each outlet.
 * Setting ViewModel fills the LOD popup and subscribes to PropertyChanged. A change of
 * SelectedLodLevel then queues UpdateLabels, which refreshes texts, counts, both tables and the
 * state selection. Control handlers are attached in ViewWillAppear and detached in
 * ViewDidDisappear.
 */
using System;
using System.ComponentModel.Design;
using System.Linq;
using AppKit;
using Foundation;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;

using SolneNia.Data.IO.BuyBuild;
using SolneNia.Core;

namespace SolneNia
{
	[Register ("ObjectMeshEditorViewController")]
	public class ObjectMeshEditorViewController : NSViewController, INSTableViewDataSource, INSTableViewDelegate
	{
		/// <summary>
		/// Backing field, changed only through the ViewModel property so the PropertyChanged
		/// subscription follows it.
		/// </summary>
		BuyBuildSims4CustomContent viewModel;

		public ObjectMeshEditorViewController (IntPtr handle) : base (handle)
		{
		}

		void Localization_LanguageChanged (object sender, EventArgs e)
		{
			BeginInvokeOnMainThread (UpdateLabels);
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			// Weak assignment means AppKit finds the callbacks through the Export attributes on
			// the methods below.
			mesh_group_table_view.WeakDataSource = this;
			mesh_group_table_view.WeakDelegate = this;

			geometry_state_table_view.WeakDataSource = this;
			geometry_state_table_view.WeakDelegate = this;
		}

		[Export("numberOfRowsInTableView:")]
		public nint GetRowCount (NSTableView tableView)
		{
			if (tableView == mesh_group_table_view) {
				// Returns 0 when the view model, its selected LOD or the list is missing.
				return ObjectLod?.Meshes?.Count() ?? 0;
			}
			else if (tableView == geometry_state_table_view) {
				return ObjectLod?.States?.Count() ?? 0;
			}

			return 0;
		}

		[Export ("tableViewSelectionDidChange:")]
		public void SelectionDidChange (NSNotification notification)
		{
			var view = (NSTableView)notification.Object;

			// Only a selection in the geometry state table is stored, and mesh group selections
			// are ignored. SelectedRow is -1 when nothing is selected, which makes
			// ElementAtOrDefault return the default value.
			if (view != mesh_group_table_view && view == geometry_state_table_view)
			{
				// Set the selected index
				ObjectLod.SelectedState = ObjectLod.States.ElementAtOrDefault ((int)view.SelectedRow);
			}
		}

		[Export ("tableView:viewForTableColumn:row:")]
		public NSView GetViewForItem (NSTableView tableView, NSTableColumn tableColumn, nint row)
		{
			if (tableView == mesh_group_table_view)
			{
				var view = tableView.MakeView("MeshGroupCell", this) as NSTableCellView;
				// The row is looked up among the ObjectMeshItem entries of Meshes.
				var item = ObjectLod.Meshes.OfType<ObjectMeshItem>().ElementAtOrDefault ((int)row);
				view.TextField.StringValue = item.Mesh.ToString ();
				return view;
			}
			else if (tableView == geometry_state_table_view)
			{
				var view = tableView.MakeView("GeostateCell", this) as NSTableCellView;
				var item = ObjectLod.States.ElementAtOrDefault((int)row);
				view.TextField.StringValue = item.ToString ();
				return view;
			}

			// Only the two outlet tables are handled, and any other table throws.
			throw new NotImplementedException();
		}

		public void UpdateLabels ()
		{
			label_polygons.StringValue = Strings.editor_polygon_count;
			label_vertices.StringValue = Strings.editor_vertex_count;

			// Counts show 0 when there is no view model or selected LOD.
			label_polygon_count.StringValue = (ViewModel?.SelectedLodLevel?.PolygonCount ?? 0).ToString ();
			label_vertex_count.StringValue = (ViewModel?.SelectedLodLevel?.VertexCount ?? 0).ToString ();

			button_import.Title = Strings.editor_import_mesh;
			button_export.Title = Strings.editor_export_mesh;

			// Reloading first puts the state rows in place before the selected one is selected
			// below.
			geometry_state_table_view.ReloadData ();
			mesh_group_table_view.ReloadData ();

			if (this.ObjectLod?.HasGeometryStates ?? false)
			{
				// The row of the current SelectedState is selected, replacing any existing
				// selection rather than extending it.
				geometry_state_table_view.SelectRow(this.ObjectLod.States.ToList ().IndexOf (
					this.ObjectLod.SelectedState
				), false);
			}

			checkbox_update_design_tool_height.Title = Strings.editor_footprint_update_design_tool_height;
			button_adjust_footprint.Title = Strings.editor_footprint_adjust_footprint_mesh;

		}

		public BuyBuildLodItem ObjectLod
		{
			// Read live from the view model each time, so table callbacks always follow the
			// currently selected LOD.
			get { return ViewModel?.SelectedLodLevel; }
		}

		public override void ViewWillAppear ()
		{
			base.ViewWillAppear ();

			Localization.LanguageChanged += Localization_LanguageChanged;
			lod_combo_box.Activated += Lod_Combo_Box_Activated;
			button_adjust_footprint.Activated += Button_Adjust_Footprint_Activated;
			checkbox_update_design_tool_height.Activated += Checkbox_Update_Design_Tool_Height_Activated;

			button_import.Activated += Button_Import_Activated;
			button_export.Activated += Button_Export_Activated;

			// The view model setter does not refresh the labels, so the panel is filled here when
			// it appears.
			UpdateLabels();
		}

		void Button_Export_Activated (object sender, EventArgs e)
		{
			// Both mesh commands act on the current LOD with a null parameter and need ViewModel
			// and its selected LOD to be set.
			ViewModel.SelectedLodLevel.ExportMeshCommand.Execute(null);
		}

		void Button_Import_Activated (object sender, EventArgs e)
		{
			ViewModel.SelectedLodLevel.ImportMeshCommand.Execute(null);
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			lod_combo_box.Activated -= Lod_Combo_Box_Activated;
			Localization.LanguageChanged -= Localization_LanguageChanged;
			button_adjust_footprint.Activated -= Button_Adjust_Footprint_Activated;
			checkbox_update_design_tool_height.Activated -= Checkbox_Update_Design_Tool_Height_Activated;

			button_import.Activated -= Button_Import_Activated;
			button_export.Activated -= Button_Export_Activated;
		}

		void Button_Adjust_Footprint_Activated (object sender, EventArgs e)
		{
			// Footprint adjustment exists only for ObjectCustomContentViewModel, and for other
			// content the click does nothing.
			if (ViewModel is ObjectCustomContentViewModel)
			{
				((ObjectCustomContentViewModel)ViewModel).AutoFootprint.Execute(null);
			}
		}

		public BuyBuildSims4CustomContent ViewModel
		{
			get
			{
				return viewModel;
			}
			set
			{
				// The old view model is unsubscribed so it no longer triggers refreshes of this
				// panel.
				if (ViewModel != null)
				{
					ViewModel.PropertyChanged -= OnObjectChanged;
				}

				viewModel = value;

				if (ViewModel != null)
				{
					// The popup is rebuilt in Lods order, so a popup index equals an index into
					// Lods, which the popup handler and SelectItem below rely on.
					this.lod_combo_box.RemoveAllItems();

					foreach (var lod in ViewModel.Lods)
					{
						this.lod_combo_box.AddItem(lod.LodName);
					}

					// The design tool height checkbox is shown only for object content and starts
					// from its AutoFootprintHeight value.
					if (ViewModel is ObjectCustomContentViewModel)
					{
						this.checkbox_update_design_tool_height.SetChecked(
							((ObjectCustomContentViewModel)ViewModel).AutoFootprintHeight
						);
						this.checkbox_update_design_tool_height.Hidden = false;
					} else {
						this.checkbox_update_design_tool_height.Hidden = true;
					}

					// Selects the popup item at the position of SelectedLodLevel in Lods.
					this.lod_combo_box.SelectItem(
						ViewModel.Lods.ToList().IndexOf(ViewModel.SelectedLodLevel)
					);

					ViewModel.PropertyChanged += OnObjectChanged;
				}
			}
		}

		public void OnObjectChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Only a change of the selected LOD refreshes the panel, and other property changes
			// are ignored.
			if (e.PropertyName == nameof (BuyBuildSims4CustomContent.SelectedLodLevel))
			{
				// Queued so the refresh runs on the main thread whichever thread raised the
				// change.
				BeginInvokeOnMainThread(UpdateLabels);
			}
		}

		void Checkbox_Update_Design_Tool_Height_Activated (object sender, EventArgs e)
		{
			// The checkbox state is written back only for object content, and other content keeps
			// no such setting.
			if (ViewModel is ObjectCustomContentViewModel)
			{
				((ObjectCustomContentViewModel)ViewModel).AutoFootprintHeight = this.checkbox_update_design_tool_height.GetCheckedN();
			}
		}

		/// <summary>
		/// With no item selected the index is -1, so ElementAtOrDefault gives the default value.
		/// The panel itself is refreshed only through OnObjectChanged when the view model reports
		/// the new SelectedLodLevel.
		/// </summary>
		void Lod_Combo_Box_Activated (object sender, EventArgs e)
		{
			// Get the selected lod level
			ViewModel.SelectedLodLevel = ViewModel.Lods.ElementAtOrDefault((int)lod_combo_box.IndexOfSelectedItem);
		}

		[Outlet]
		AppKit.NSButton button_adjust_footprint { get; set; }

		[Outlet]
		AppKit.NSButton button_export { get; set; }

		[Outlet]
		AppKit.NSButton button_import { get; set; }

		[Outlet]
		AppKit.NSButton checkbox_update_design_tool_height { get; set; }

		[Outlet]
		AppKit.NSBox geometry_state_box { get; set; }

		[Outlet]
		AppKit.NSTableView geometry_state_table_view { get; set; }

		[Outlet]
		AppKit.NSTextField label_polygon_count { get; set; }

		[Outlet]
		AppKit.NSTextField label_polygons { get; set; }

		[Outlet]
		AppKit.NSTextField label_vertex_count { get; set; }

		[Outlet]
		AppKit.NSTextField label_vertices { get; set; }

		[Outlet]
		AppKit.NSPopUpButton lod_combo_box { get; set; }

		[Outlet]
		AppKit.NSBox mesh_box { get; set; }

		[Outlet]
		AppKit.NSTableView mesh_group_table_view { get; set; }

		/// <summary>
		/// Disposes each connected outlet and sets it to null, so a repeated call skips those
		/// already released.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (button_adjust_footprint != null) {
				button_adjust_footprint.Dispose ();
				button_adjust_footprint = null;
			}

			if (button_export != null) {
				button_export.Dispose ();
				button_export = null;
			}

			if (button_import != null) {
				button_import.Dispose ();
				button_import = null;
			}

			if (checkbox_update_design_tool_height != null) {
				checkbox_update_design_tool_height.Dispose ();
				checkbox_update_design_tool_height = null;
			}

			if (mesh_box != null) {
				mesh_box.Dispose ();
				mesh_box = null;
			}

			if (geometry_state_box != null) {
				geometry_state_box.Dispose ();
				geometry_state_box = null;
			}

			if (geometry_state_table_view != null) {
				geometry_state_table_view.Dispose ();
				geometry_state_table_view = null;
			}

			if (label_polygon_count != null) {
				label_polygon_count.Dispose ();
				label_polygon_count = null;
			}

			if (label_polygons != null) {
				label_polygons.Dispose ();
				label_polygons = null;
			}

			if (label_vertex_count != null) {
				label_vertex_count.Dispose ();
				label_vertex_count = null;
			}

			if (label_vertices != null) {
				label_vertices.Dispose ();
				label_vertices = null;
			}

			if (lod_combo_box != null) {
				lod_combo_box.Dispose ();
				lod_combo_box = null;
			}

			if (mesh_group_table_view != null) {
				mesh_group_table_view.Dispose ();
				mesh_group_table_view = null;
			}
		}
	}
}
