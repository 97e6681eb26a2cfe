/*
 * Drives the object studio: a tab view of editors plus a 3D preview. It hands the view model, its
 * selected rig and the selected object swatch to child editors found among ChildViewControllers.
 * It adds the selected LOD's extra models and the view model's extra models to the preview.
 * Selecting the rig slots tab turns on rig editing and preview hit testing.
 */
using System;
using System.Linq;
using AppKit;
using Foundation;
using BRADATO;
using SolneNia.ViewModels;
using SolneNia.Resources;
using SolneNia.Logging;

namespace SolneNia
{
	[Register ("ObjectStudioViewController")]
	public partial class ObjectStudioViewController : StudioViewController<ObjectCustomContentViewModel>, INSTabViewDelegate
	{
		ObjectMeshEditorViewController meshEditorViewController;
		RigEditorViewController _rigEditorViewController;
		/// <summary>
		/// A change to ExtraModels rebuilds the preview; a change to SelectedRig is passed on to
		/// the rig editor, if there is one.
		/// </summary>
		protected override void ViewModel_PropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.ViewModel_PropertyChanged (sender, e);

			switch (e.PropertyName) {
			case "ExtraModels":
				RunModelViewer ();
				break;
			case "SelectedRig":
				if (RigEditorViewController != null) {
					RigEditorViewController.ViewModel = ViewModel.SelectedRig;
				}
				break;
			}
		}

		public override void ViewDidLoad ()
		{
			base.ViewDidLoad ();

			if (tab_view != null) {
				tab_view.Delegate = this;
			}
		}

		public ObjectMeshEditorViewController MeshEditorViewController {
			get {
				// The child lookup is cached once found; while it is still null, each call
				// searches ChildViewControllers again.
				meshEditorViewController = meshEditorViewController ?? ChildViewControllers.OfType<ObjectMeshEditorViewController> ().FirstOrDefault ();
				return meshEditorViewController;
			}
		}

		public RigEditorViewController RigEditorViewController {
			get {
				_rigEditorViewController = _rigEditorViewController ?? ChildViewControllers.OfType<RigEditorViewController> ().FirstOrDefault ();
				return _rigEditorViewController;
			}
		}

		public override bool ShouldHitTest ()
		{
			// Preview hit testing is on only while the slots tab is selected.
			return tab_view != null && tab_view.Selected == slots_tab;
		}

		[Export ("tabView:didSelectTabViewItem:")]
		public void DidSelect (NSTabView tabView, NSTabViewItem item)
		{
			ViewModel.IsEditingRigs = item == slots_tab;
		}

		public ObjectStudioViewController (IntPtr handle) : base (handle)
		{
		}

		/// <summary>
		/// Returns without extra models when no LOD level is selected.
		/// </summary>
		protected override void RunModelViewer ()
		{
			base.RunModelViewer ();

			var level = ViewModel.SelectedLodLevel;
			if (level == null)
				return;
			AddExtraModels (level);
		}

		/// <summary>
		/// The LOD models go into a new node first. A failure while adding the view model's extra
		/// models is logged, and the node is still added with whatever it holds.
		/// </summary>
		void AddExtraModels (BuyBuildLodItem lod)
		{
			var n = new SceneKit.SCNNode ();
			RenderLodModels (lod, n);
			try {
				RenderExtraModels (n);
			} catch (Exception ex) {
				BRADATOLog.Instance.Log (ex);
			}
			PreviewNode.Add (n);
		}

		void RenderExtraModels (SceneKit.SCNNode n)
		{
			foreach (var meshNode in ViewModel.ExtraModels.OfType<SceneKit.SCNNode> ()) {
				n.Add (meshNode);
			}
		}

		static void RenderLodModels (BuyBuildLodItem lod, SceneKit.SCNNode n)
		{
			foreach (var meshNode in lod.ExtraModels.OfType<SceneKit.SCNNode> ()) {
				n.Add (meshNode);
			}
		}

		protected override void UpdateLabels ()
		{
			if (tab_view != null) {
				foreach (var tabItem in tab_view.Items) {
					// Tab identifiers with no case here keep the labels they already have.
					switch (tabItem.Identifier.ToString ()) {
					case "Catalog":
						tabItem.Label = Strings.editor_catalog_header;
						break;
					case "Tags":
						tabItem.Label = Strings.editor_tags_header;
						break;
					case "Mesh":
						tabItem.Label = Strings.editor_mesh_header;
						break;
					case "Textures":
						tabItem.Label = Strings.editor_texture_header;
						break;
					case "RigSlot":
						tabItem.Label = Strings.editor_rig_slots;
						break;
					}
				}
			}
		}

		protected override void SetSwatch ()
		{
			base.SetSwatch ();

			SwatchEditorViewController.ViewModel = ViewModel;

			if (MeshEditorViewController != null) {
				MeshEditorViewController.ViewModel = ViewModel;
			}

			// If assigning the rig throws, the error is shown and the slots tab and rig editor are
			// removed. The cached reference is cleared, so the getter searches the remaining
			// children again.
			if (RigEditorViewController != null) {
				try {
					RigEditorViewController.ViewModel = ViewModel.SelectedRig;
				} catch (Exception ex) {
					BRADATO.ErrorMessageViewController.Show (View.Window, ex, true);
					tab_view.Remove (slots_tab);
					RemoveChildViewController (ChildViewControllers.ToList ().IndexOf (RigEditorViewController));
					_rigEditorViewController = null;
				}
			}

			SelectedSwatch = ViewModel.SelectedObjectSwatch;
		}
	}
}
