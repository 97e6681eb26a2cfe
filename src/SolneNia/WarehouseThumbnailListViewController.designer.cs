using Foundation;

namespace SolneNia
{
	[Register ("WarehouseThumbnailListViewController")]
	partial class WarehouseThumbnailListViewController
	{
		[Outlet]
		AppKit.NSCollectionView ThumbnailCollectionView { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (ThumbnailCollectionView != null) {
				ThumbnailCollectionView.Dispose ();
				ThumbnailCollectionView = null;
			}
		}
	}
}
