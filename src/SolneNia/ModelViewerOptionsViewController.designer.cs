using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	[Register ("ModelViewerOptionsViewController")]
	partial class ModelViewerOptionsViewController
	{
		[Outlet]
		AppKit.NSButton checkbox_gridlines { get; set; }


		[Outlet]
		BRADATO.StudioColorWell color_picker_model_viewer_background { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (color_picker_model_viewer_background != null) {
				color_picker_model_viewer_background.Dispose ();
				color_picker_model_viewer_background = null;
			}

			if (checkbox_gridlines != null) {
				checkbox_gridlines.Dispose ();
				checkbox_gridlines = null;
			}
		}
	}
}
