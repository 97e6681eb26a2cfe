using Foundation;

namespace SolneNia
{
	partial class ObjectTextureEditorViewController
	{
		[Outlet]
		AppKit.NSButton ExportButton { get; set; }

		[Outlet]
		AppKit.NSButton ImportButton { get; set; }

		[Outlet]
		AppKit.NSTextField LabelTextures { get; set; }

		[Outlet]
		AppKit.NSCollectionView TexturesView { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (LabelTextures != null) {
				LabelTextures.Dispose ();
				LabelTextures = null;
			}

			if (ExportButton != null) {
				ExportButton.Dispose ();
				ExportButton = null;
			}

			if (ImportButton != null) {
				ImportButton.Dispose ();
				ImportButton = null;
			}

			if (TexturesView != null) {
				TexturesView.Dispose ();
				TexturesView = null;
			}
		}
	}
}
