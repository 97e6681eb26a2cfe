using Foundation;

namespace SolneNia
{
	partial class AssetPickerSearchCollectionViewItem
	{
		[Outlet]
		AppKit.NSSearchField value { get; set; }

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
