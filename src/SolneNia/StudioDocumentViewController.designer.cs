using Foundation;

namespace SolneNia
{
    [Register ("StudioDocumentViewController")]
    partial class StudioDocumentViewController
    {
        [Outlet]
        AppKit.NSButton GCButton { get; set; }

        [Outlet]
        AppKit.NSButton save_button { get; set; }

        [Outlet]
        AppKit.NSTabView tab_view { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (GCButton != null) {
                GCButton.Dispose ();
                GCButton = null;
            }

            if (save_button != null) {
                save_button.Dispose ();
                save_button = null;
            }

            if (tab_view != null) {
                tab_view.Dispose ();
                tab_view = null;
            }
        }
    }
}
