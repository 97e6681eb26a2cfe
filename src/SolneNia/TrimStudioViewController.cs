/*
 * Specialises the generic studio controller for buy/build trim content. The model viewer
 * additionally shows a scene node built from the selected swatch, and the tab labels are localised
 * by matching each tab's identifier.
 */
using System;
using AppKit;
using Foundation;

using SolneNia.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;

namespace SolneNia
{
	[Register("TrimStudioViewController")]
	public partial class TrimStudioViewController : StudioViewController<BuyBuildSims4CustomContent>
	{
		public TrimStudioViewController(IntPtr handle) : base(handle)
		{
		}

		protected override void RunModelViewer()
		{
			base.RunModelViewer();

			// Runs after the base viewer setup, treating the selected swatch as a mesh and adding
			// its node to the preview.
			PreviewNode.Add(BRADATO.SKUtil.NodeFromIMesh((IMesh)SelectedSwatch));
		}

		protected override void UpdateLabels()
		{
			if (tab_view != null)
			{
				foreach (NSTabViewItem tab in tab_view.Items)
				{
					// Tabs whose identifier is neither "Tags" nor "Textures" keep their existing
					// label; with no tab view, nothing changes.
					switch (tab.Identifier.ToString())
					{
						case "Tags":
							tab.Label = Strings.editor_tags_header;
							break;
						case "Textures":
							tab.Label = Strings.editor_texture_header;
							break;
						default:
							break;
					}
				}
			}
		}
	}
}
