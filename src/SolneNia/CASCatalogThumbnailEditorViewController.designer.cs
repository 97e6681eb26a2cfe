using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	partial class CASCatalogThumbnailEditorViewController
	{
		[Outlet]
		AppKit.NSSegmentedControl cas_thumbnail_gender_control { get; set; }

		[Outlet]
		AppKit.NSTextField editor_catalog_thumbnail_header { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (editor_catalog_thumbnail_header != null) {
				editor_catalog_thumbnail_header.Dispose ();
				editor_catalog_thumbnail_header = null;
			}

			if (cas_thumbnail_gender_control != null) {
				cas_thumbnail_gender_control.Dispose ();
				cas_thumbnail_gender_control = null;
			}
		}
	}
}
