using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	[Register ("MyCCViewController")]
	partial class MyCCViewController
	{
		[Outlet]
		AppKit.NSButton delete_button { get; set; }

		[Outlet]
		AppKit.NSOutlineView outliner { get; set; }

		[Outlet]
		AppKit.NSView panel_right { get; set; }

		[Outlet]
		AppKit.NSPathControl path { get; set; }

		[Outlet]
		AppKit.NSButton save_button { get; set; }

		[Outlet]
		AppKit.NSSearchField search { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (outliner != null) {
				outliner.Dispose ();
				outliner = null;
			}

			if (delete_button != null) {
				delete_button.Dispose ();
				delete_button = null;
			}

			if (panel_right != null) {
				panel_right.Dispose ();
				panel_right = null;
			}

			if (path != null) {
				path.Dispose ();
				path = null;
			}

			if (save_button != null) {
				save_button.Dispose ();
				save_button = null;
			}

			if (search != null) {
				search.Dispose ();
				search = null;
			}
		}
	}
}
