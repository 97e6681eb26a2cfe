using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	[Register ("ClipPackEditorViewController")]
	partial class ClipPackEditorViewController
	{
		[Outlet]
		AppKit.NSBox ClipPackBox { get; set; }

		[Outlet]
		AppKit.NSBox ClipPackBoxView { get; set; }

		[Outlet]
		AppKit.NSTableView ClipTableView { get; set; }

		[Outlet]
		AppKit.NSTextField CreatorNameLabel { get; set; }

		[Outlet]
		AppKit.NSTextField CreatorNameTextField { get; set; }

		[Outlet]
		AppKit.NSBox IconBox { get; set; }

		[Outlet]
		AppKit.NSTextField PackDescriptionLabel { get; set; }

		[Outlet]
		AppKit.NSTextField PackDescriptionTextField { get; set; }

		[Outlet]
		AppKit.NSBox PackIconBoxView { get; set; }

		[Outlet]
		AppKit.NSButton PackIconClearButton { get; set; }

		[Outlet]
		AppKit.NSButton PackIconExportButton { get; set; }

		[Outlet]
		AppKit.NSButton PackIconImportButton { get; set; }

		[Outlet]
		AppKit.NSImageView PackIconView { get; set; }

		[Outlet]
		AppKit.NSTextField PackNameLabel { get; set; }

		[Outlet]
		AppKit.NSTextField PackNameTextField { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (ClipPackBox != null) {
				ClipPackBox.Dispose ();
				ClipPackBox = null;
			}

			if (IconBox != null) {
				IconBox.Dispose ();
				IconBox = null;
			}

			if (ClipPackBoxView != null) {
				ClipPackBoxView.Dispose ();
				ClipPackBoxView = null;
			}

			if (ClipTableView != null) {
				ClipTableView.Dispose ();
				ClipTableView = null;
			}

			if (CreatorNameLabel != null) {
				CreatorNameLabel.Dispose ();
				CreatorNameLabel = null;
			}

			if (CreatorNameTextField != null) {
				CreatorNameTextField.Dispose ();
				CreatorNameTextField = null;
			}

			if (PackDescriptionLabel != null) {
				PackDescriptionLabel.Dispose ();
				PackDescriptionLabel = null;
			}

			if (PackDescriptionTextField != null) {
				PackDescriptionTextField.Dispose ();
				PackDescriptionTextField = null;
			}

			if (PackIconBoxView != null) {
				PackIconBoxView.Dispose ();
				PackIconBoxView = null;
			}

			if (PackIconClearButton != null) {
				PackIconClearButton.Dispose ();
				PackIconClearButton = null;
			}

			if (PackIconExportButton != null) {
				PackIconExportButton.Dispose ();
				PackIconExportButton = null;
			}

			if (PackIconImportButton != null) {
				PackIconImportButton.Dispose ();
				PackIconImportButton = null;
			}

			if (PackIconView != null) {
				PackIconView.Dispose ();
				PackIconView = null;
			}

			if (PackNameLabel != null) {
				PackNameLabel.Dispose ();
				PackNameLabel = null;
			}

			if (PackNameTextField != null) {
				PackNameTextField.Dispose ();
				PackNameTextField = null;
			}
		}
	}
}
