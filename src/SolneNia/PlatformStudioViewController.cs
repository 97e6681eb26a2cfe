/*
 * Studio controller for platform resources. It adds the selected swatch's mesh to the model
 * preview and puts localized titles on the Textures and Tags tabs.
 */
using System;

using AppKit;

using Foundation;

using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.BuildBuy;

namespace SolneNia
{
	[Register("PlatformStudioViewController")]
	public class PlatformStudioViewController : StudioViewController<PlatformStandalone>
	{
		[Outlet]
		NSTabView tab_view { get; set; }

		public PlatformStudioViewController(IntPtr handle)
			: base(handle)
		{
		}

        /// <summary>
        /// The base viewer runs first, then a node built from the selected swatch is added. This
        /// requires the swatch to implement IMesh, or the cast throws.
        /// </summary>
        protected override void RunModelViewer()
        {
            // Base Method - Run Model Viewer
            base.RunModelViewer();

            // Add Node
            PreviewNode.Add(BRADATO.SKUtil.NodeFromIMesh((IMesh)SelectedSwatch));
        }

		protected override void UpdateLabels()
		{
			// Update tab labels
			if (this.tab_view != null)
			{
				foreach (var item in this.tab_view.Items)
				{
					// Tabs with any other identifier keep their labels. If the tab view outlet is
					// unset, nothing is changed.
					switch (item.Identifier.ToString())
					{
						case "Textures":
							item.Label = Strings.editor_texture_header;
							break;

						case "Tags":
							item.Label = Strings.editor_tags_header;
							break;
					}
				}
			}
		}
	}
}
