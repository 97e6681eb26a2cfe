using Foundation;

namespace SolneNia
{
	[Register ("WarehouseThumbnailCollectionViewItem")]
	partial class WarehouseThumbnailCollectionViewItem
	{
		[Outlet]
		AppKit.NSImageView ImageView { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (ImageView != null) {
				ImageView.Dispose ();
				ImageView = null;
			}
		}
	}
}
