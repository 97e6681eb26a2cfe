using Foundation;

namespace SolneNia
{
	partial class BuyBuildThumbnailEditorViewController
	{
		[Outlet]
		AppKit.NSTextField label_catalog_thumbnail { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (label_catalog_thumbnail != null) {
				label_catalog_thumbnail.Dispose ();
				label_catalog_thumbnail = null;
			}
		}
	}
}
