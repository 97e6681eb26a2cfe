using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	partial class SwatchThumbnailViewController
	{
		[Outlet]
		AppKit.NSTextField swatch_thumbnail_label { get; set; }

		[Outlet]
		AppKit.NSTabView swatch_thumbnail_tabs { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (swatch_thumbnail_tabs != null) {
				swatch_thumbnail_tabs.Dispose ();
				swatch_thumbnail_tabs = null;
			}

			if (swatch_thumbnail_label != null) {
				swatch_thumbnail_label.Dispose ();
				swatch_thumbnail_label = null;
			}
		}
	}
}
