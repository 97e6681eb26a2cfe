/*
 * Studio view for a fence. The 3D preview adds a mesh node built from the selected swatch, and the
 * Tags and Textures tab labels are set from localized strings.
 */
using AppKit;

using Foundation;

using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.BuildBuy;

namespace SolneNia
{
	[Register("FenceStudioViewController")]
	public class FenceStudioViewController : StudioViewController<FenceStandalone>
	{
		public FenceStudioViewController(System.IntPtr handle) : base(handle)
		{
		}

		[Outlet]
		private NSView preview_3d { get; set; }

		[Outlet]
		private NSTabView tab_view { get; set; }

		protected override void RunModelViewer()
		{
			base.RunModelViewer();

			// The selected swatch is cast to IMesh, so it has to implement that interface for the
			// preview node to be built.
			PreviewNode.Add(BRADATO.SKUtil.NodeFromIMesh((IMesh) SelectedSwatch));
		}

		protected override void UpdateLabels()
		{
			if (tab_view != null)
			{
				foreach (var item in tab_view.Items)
				{
					switch (item.Identifier.ToString())
					{
						case "Tags":
							item.Label = Strings.editor_tags_header;
							break;
						case "Textures":
							item.Label = Strings.editor_texture_header;
							break;
					}
				}
			}
		}
	}
}
