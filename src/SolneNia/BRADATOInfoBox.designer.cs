using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	partial class BRADATOInfoBox
	{
		[Outlet]
		AppKit.NSButton copy_button { get; set; }

		[Outlet]
		AppKit.NSTextField header_label { get; set; }

		[Outlet]
		AppKit.NSTextView text_view { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (text_view != null) {
				text_view.Dispose ();
				text_view = null;
			}

			if (copy_button != null) {
				copy_button.Dispose ();
				copy_button = null;
			}

			if (header_label != null) {
				header_label.Dispose ();
				header_label = null;
			}
		}
	}
}
