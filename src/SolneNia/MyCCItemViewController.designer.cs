using Foundation;

namespace SolneNia
{
    partial class MyCCItemViewController
    {
        [Outlet]
        AppKit.NSButton button_delete { get; set; }

        [Outlet]
        AppKit.NSButton button_save { get; set; }

        [Outlet]
        AppKit.NSView panel { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (panel != null) {
                panel.Dispose ();
                panel = null;
            }

            if (button_delete != null) {
                button_delete.Dispose ();
                button_delete = null;
            }

            if (button_save != null) {
                button_save.Dispose ();
                button_save = null;
            }
        }
    }
}
