using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	[Register ("ModelViewerViewController")]
	partial class ModelViewerViewController
	{
		[Outlet]
		AppKit.NSButton button_options { get; set; }


		[Outlet]
		AppKit.NSTextField label_options { get; set; }


		[Outlet]
		AppKit.NSView panel_options { get; set; }


		[Outlet]
		BRADATOSceneKitView scene { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (scene != null) {
				scene.Dispose ();
				scene = null;
			}

			if (label_options != null) {
				label_options.Dispose ();
				label_options = null;
			}

			if (button_options != null) {
				button_options.Dispose ();
				button_options = null;
			}

			if (panel_options != null) {
				panel_options.Dispose ();
				panel_options = null;
			}
		}
	}
}
