/*
 * Studio view controller for floor patterns. It extends the shared studio flow by adding the
 * selected swatch's mesh to the preview and by relabelling the tag and texture tabs in the current
 * language.
 */
using System;
using AppKit;
using Foundation;
using SolneNia.Data.IO.Core;
using SolneNia.Resources;

using SceneKit;

namespace SolneNia
{
    [Register (nameof(FloorStudioViewController))]
    public class FloorStudioViewController : StudioViewController<ViewModels.BuildBuy.FloorStandalone>
    {
        public FloorStudioViewController (IntPtr handle) : base (handle)
        {
        }

        protected override void RunModelViewer()
        {
            // Runs the shared viewer setup first, then adds a node built from the selected swatch.
            // The swatch must be an IMesh, or the cast throws.
            base.RunModelViewer();
            PreviewNode.Add(BRADATO.SKUtil.NodeFromIMesh((Data.IO.Core.Geometry.IMesh)SelectedSwatch));
        }

        [Outlet]
		private NSTabView tab_view { get; set; }

        protected override void UpdateLabels()
		{	
			if (tab_view != null)
            {
                foreach (var tab in tab_view.Items)
                {					
                    // Tabs are matched by their identifier. Tabs other than Tags and Textures keep
                    // their labels, and nothing happens while the outlet is null.
                    switch(tab.Identifier.ToString())
                    {
                        case "Tags":
                            tab.Label = Strings.editor_tags_header;
                            break;
                        case "Textures":
                            tab.Label = Strings.editor_texture_header;
                            break;
                    }
                }
            }
		}

        /// <summary>
        /// Disposes and clears the tab view outlet.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (tab_view != null) {
                tab_view.Dispose ();
                tab_view = null;
            }
        }
    }
}
