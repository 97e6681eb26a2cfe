using Foundation;

namespace SolneNia
{
	partial class GameplayEntitlementsEditorViewController
	{
		[Outlet]
		AppKit.NSTextField EntitlementsLabel { get; set; }

		[Outlet]
		AppKit.NSButton RemoveEntitlementsButton { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (EntitlementsLabel != null) {
				EntitlementsLabel.Dispose ();
				EntitlementsLabel = null;
			}

			if (RemoveEntitlementsButton != null) {
				RemoveEntitlementsButton.Dispose ();
				RemoveEntitlementsButton = null;
			}
		}
	}
}
