using Foundation;

namespace SolneNia
{
	partial class BuyBuildStudioViewController
	{
		[Outlet]
		AppKit.NSTabViewItem slots_tab { get; set; }

		[Outlet]
		AppKit.NSTabView tab_view { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (tab_view != null)
			{
				tab_view.Dispose();
				tab_view = null;
			}

			if (slots_tab != null)
			{
				slots_tab.Dispose();
				slots_tab = null;
			}
		}
	}

	partial class BuyBuildCatalogEditorViewController
	{
		void ReleaseDesignerOutlets()
		{
		}
	}

	partial class EnumItemElementCell
	{
		[Outlet]
		AppKit.NSTextField label { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (label != null)
			{
				label.Dispose();
				label = null;
			}
		}
	}

	partial class WallCornerTextureEditor
	{
		[Outlet]
		AppKit.NSButton export_all_button { get; set; }

		[Outlet]
		AppKit.NSButton export_button { get; set; }

		[Outlet]
		AppKit.NSButton import_button { get; set; }

		[Outlet]
		AppKit.NSTableView texture_list { get; set; }

		[Outlet]
		AppKit.NSImageView texture_preview { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (texture_list != null)
			{
				texture_list.Dispose();
				texture_list = null;
			}

			if (texture_preview != null)
			{
				texture_preview.Dispose();
				texture_preview = null;
			}

			if (import_button != null)
			{
				import_button.Dispose();
				import_button = null;
			}

			if (export_button != null)
			{
				export_button.Dispose();
				export_button = null;
			}

			if (export_all_button != null)
			{
				export_all_button.Dispose();
				export_all_button = null;
			}
		}
	}

	partial class AssetPickerFilterViewController
	{
		[Outlet]
		AppKit.NSCollectionView filter_collection_view { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (filter_collection_view != null)
			{
				filter_collection_view.Dispose();
				filter_collection_view = null;
			}
		}
	}
}
