using Foundation;

namespace SolneNia
{
	partial class ObjectAssetPickerCategoryCollectionViewItem
	{
		[Outlet]
		AppKit.NSTextField label { get; set; }

		[Outlet]
		AppKit.NSPopUpButton value { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (label != null)
			{
				label.Dispose();
				label = null;
			}

			if (value != null)
			{
				value.Dispose();
				value = null;
			}
		}
	}
}
