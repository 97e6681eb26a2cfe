// WARNING
//
// This file has been generated automatically by Xamarin Studio to store outlets and
// actions made in the UI designer. If it is removed, they will be lost.
// Manual changes to this file may not be handled correctly.
//
using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	partial class TerrainTextureEditorViewController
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

			if (TexturesView != null) {
				TexturesView.Dispose ();
				TexturesView = null;
			}

			if (ExportButton != null) {
				ExportButton.Dispose ();
				ExportButton = null;
			}

			if (ImportButton != null) {
				ImportButton.Dispose ();
				ImportButton = null;
			}
		}
	}
}
