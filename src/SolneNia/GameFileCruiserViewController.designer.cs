using Foundation;

namespace SolneNia
{
	[Register ("GameFileCruiserViewController")]
	partial class GameFileCruiserViewController
	{
		[Outlet]
		AppKit.NSButton AddToPackageButton { get; set; }

		[Outlet]
		AppKit.NSButton AllTypesButton { get; set; }

		[Outlet]
		AppKit.NSButton BatchExportButton { get; set; }

		[Outlet]
		AppKit.NSButton ClearFilterButton { get; set; }

		[Outlet]
		AppKit.NSButton ClearTypesButton { get; set; }

		[Outlet]
		AppKit.NSButton ExportButton { get; set; }

		[Outlet]
		AppKit.NSButton FilterButton { get; set; }

		[Outlet]
		AppKit.NSTextField FilterTextField { get; set; }

		[Outlet]
		AppKit.NSSearchField FilterTypeField { get; set; }

		[Outlet]
		AppKit.NSTextField group_textfield { get; set; }

		[Outlet]
		AppKit.NSTextField instance_suffix_textfield { get; set; }

		[Outlet]
		AppKit.NSTextField instance_textfield { get; set; }

		[Outlet]
		AppKit.NSTextField label_group { get; set; }

		[Outlet]
		AppKit.NSTextField label_instance { get; set; }

		[Outlet]
		AppKit.NSTextField label_type { get; set; }

		[Outlet]
		AppKit.NSCollectionView type_collection_view { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (FilterTypeField != null) {
				FilterTypeField.Dispose ();
				FilterTypeField = null;
			}

			if (AddToPackageButton != null) {
				AddToPackageButton.Dispose ();
				AddToPackageButton = null;
			}

			if (AllTypesButton != null) {
				AllTypesButton.Dispose ();
				AllTypesButton = null;
			}

			if (BatchExportButton != null) {
				BatchExportButton.Dispose ();
				BatchExportButton = null;
			}

			if (ClearFilterButton != null) {
				ClearFilterButton.Dispose ();
				ClearFilterButton = null;
			}

			if (ClearTypesButton != null) {
				ClearTypesButton.Dispose ();
				ClearTypesButton = null;
			}

			if (ExportButton != null) {
				ExportButton.Dispose ();
				ExportButton = null;
			}

			if (FilterButton != null) {
				FilterButton.Dispose ();
				FilterButton = null;
			}

			if (FilterTextField != null) {
				FilterTextField.Dispose ();
				FilterTextField = null;
			}

			if (group_textfield != null) {
				group_textfield.Dispose ();
				group_textfield = null;
			}

			if (instance_suffix_textfield != null) {
				instance_suffix_textfield.Dispose ();
				instance_suffix_textfield = null;
			}

			if (instance_textfield != null) {
				instance_textfield.Dispose ();
				instance_textfield = null;
			}

			if (label_group != null) {
				label_group.Dispose ();
				label_group = null;
			}

			if (label_instance != null) {
				label_instance.Dispose ();
				label_instance = null;
			}

			if (label_type != null) {
				label_type.Dispose ();
				label_type = null;
			}

			if (type_collection_view != null) {
				type_collection_view.Dispose ();
				type_collection_view = null;
			}
		}
	}
}
