/*
 * Adds behavior for the CAS editor to the generic studio controller. It localizes tab labels by
 * tab identifier and hands the view model to a child mesh editor whenever the swatch is set. It
 * also adds the mannequin to the 3D preview and shows the Mesh tab only while the view model has
 * LODs. Tab visibility is rechecked each time the view is about to appear, and the mesh_tab outlet
 * holds the tab item so it can be re-added after removal.
 */
using System;

using Foundation;
using AppKit;
using SceneKit;
using SolneNia;
using SolneNia.ViewModels.CAS;
using System.Linq;
using SolneNia.Resources;

namespace BRADATO
{
    [Register("CASStudioViewController")]
    public class CASStudioViewController : StudioViewController<CASStandalone>
    {
        CASMeshEditorViewController meshEditorViewController;

        public CASStudioViewController(IntPtr handle) : base(handle)
        {
        }

        protected override void UpdateLabels()
        {
            base.UpdateLabels();

            if (tab_view != null)
            {
                // Tabs are matched by their Identifier string; items with any other identifier
                // keep their existing labels.
                foreach (NSTabViewItem item in tab_view.Items)
                {
                    switch (item.Identifier.ToString())
                    {
                        case "Tags":
                            item.Label = Strings.editor_categorization_header;
                            break;
                        case "Mesh":
                            item.Label = Strings.editor_mesh_header;
                            break;
                        case "Textures":
                            item.Label = Strings.editor_texture_header;
                            break;
                    }
                }
            }
        }

        public CASMeshEditorViewController MeshEditorViewController
        {
            get
            {
                // Lazy lookup: the first child controller of this type is cached. While none
                // exists, the result stays null and the search repeats on every access.
                if (meshEditorViewController == null)
                {
                    meshEditorViewController = ChildViewControllers.OfType<CASMeshEditorViewController>().FirstOrDefault();
                }
                return meshEditorViewController;
            }
        }

        protected override void SetSwatch()
        {
            // The base runs first; this controller's ViewModel is then passed to the mesh editor.
            // With no mesh editor child, the assignment is skipped.
            base.SetSwatch();

            if (MeshEditorViewController != null)
            {
                MeshEditorViewController.ViewModel = ViewModel;
            }
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            UpdateTabs();
        }

        protected override void RunModelViewer()
        {
            base.RunModelViewer();
            // The cast throws InvalidCastException if Render is not an SCNNode.
            PreviewNode.AddChildNode((SCNNode)ViewModel.Mannequin.Render);
        }

        private void UpdateTabs()
        {
            if (tab_view == null)
                return;
            if (ViewModel == null)
                return;
            // With no LODs, the Mesh tab is removed if present. With LODs, it is added back at the
            // end of the tab list, so its position can differ from the layout's order. The
            // Contains checks keep it from being removed or added twice.
            if (!ViewModel.Lods.Any())
            {
                if (tab_view.Items.Contains(mesh_tab))
                    tab_view.Remove(mesh_tab);
                return;
            }
            if (!tab_view.Items.Contains(mesh_tab))
                tab_view.Add(mesh_tab);
        }

        [Outlet]
        AppKit.NSView catalog_thumbnail_editor_container { get; set; }

        [Outlet]
        AppKit.NSTabViewItem mesh_tab { get; set; }

        [Outlet]
        AppKit.NSView swatch_color_container { get; set; }

        [Outlet]
        AppKit.NSView swatch_editor_container { get; set; }

        [Outlet]
        AppKit.NSTabView tab_view { get; set; }

        [Outlet]
        AppKit.NSView texture_editor_container { get; set; }

        [Outlet]
        AppKit.NSView variant_thumbnail_container { get; set; }

        /// <summary>
        /// Disposes each outlet's native wrapper and clears the property so no stale reference
        /// remains.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (catalog_thumbnail_editor_container != null)
            {
                catalog_thumbnail_editor_container.Dispose();
                catalog_thumbnail_editor_container = null;
            }

            if (mesh_tab != null)
            {
                mesh_tab.Dispose();
                mesh_tab = null;
            }

            if (swatch_color_container != null)
            {
                swatch_color_container.Dispose();
                swatch_color_container = null;
            }

            if (swatch_editor_container != null)
            {
                swatch_editor_container.Dispose();
                swatch_editor_container = null;
            }

            if (tab_view != null)
            {
                tab_view.Dispose();
                tab_view = null;
            }

            if (texture_editor_container != null)
            {
                texture_editor_container.Dispose();
                texture_editor_container = null;
            }

            if (variant_thumbnail_container != null)
            {
                variant_thumbnail_container.Dispose();
                variant_thumbnail_container = null;
            }
        }
    }
}
