using Foundation;

namespace SolneNia
{
	partial class ObjectAssetPickerSubCategoryCollectionViewItem
	{
		[Outlet]
		AppKit.NSPopUpButton value { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (value != null)
			{
				value.Dispose();
				value = null;
			}
		}
	}
}
