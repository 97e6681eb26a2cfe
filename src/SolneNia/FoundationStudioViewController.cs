/*
 * Specializes the studio controller for foundation items: it adds a SceneKit node built from the
 * selected swatch to the preview, and relabels its tab view items from localized strings.
 */
using System;
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.ViewModels.BuildBuy;

namespace SolneNia
{
	[Register ("FoundationStudioViewController")]
	public class FoundationStudioViewController : StudioViewController<FoundationStandalone>
    {
		public FoundationStudioViewController (IntPtr handle) : base (handle)
        {
        }

        protected override void RunModelViewer()
        {
            base.RunModelViewer();
            // Runs after the base viewer setup; the cast throws InvalidCastException if the
            // selected swatch does not implement IMesh.
            PreviewNode.Add(BRADATO.SKUtil.NodeFromIMesh((IMesh)SelectedSwatch));
        }

        protected override void UpdateLabels()
        {
            if (tab_view != null) {
                foreach (var item in tab_view.Items) {
                    // Tabs are matched by identifier, and any other tab keeps its label; nothing
                    // happens when the outlet is not connected.
                    switch (item.Identifier.ToString()) {
                        case "Tags":
                            item.Label = Resources.Strings.editor_tags_header;
                            break;
                        case "Textures":
                            item.Label = Resources.Strings.editor_texture_header;
                            break;
                    }
                }
            }
        }

        [Outlet]
        private NSTabView tab_view { get; set; }

        private void ReleaseDesignerOutlets()
        {
            if (tab_view != null) {
                tab_view.Dispose();
                tab_view = null;
            }
        }
    }
}
