using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	partial class BRADATOCheatCodeViewController
	{
		[Outlet]
		AppKit.NSButton cancel_button { get; set; }

		[Outlet]
		AppKit.NSTextField code_text_field { get; set; }

		[Outlet]
		AppKit.NSButton ok_button { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (cancel_button != null) {
				cancel_button.Dispose ();
				cancel_button = null;
			}

			if (code_text_field != null) {
				code_text_field.Dispose ();
				code_text_field = null;
			}

			if (ok_button != null) {
				ok_button.Dispose ();
				ok_button = null;
			}
		}
	}
}
