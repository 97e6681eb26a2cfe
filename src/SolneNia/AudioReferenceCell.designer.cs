using Foundation;

namespace SolneNia
{
    partial class AudioReferenceCell
    {
        [Outlet]
        AppKit.NSButton customize { get; set; }

        [Outlet]
        AppKit.NSTextField label_name { get; set; }

        [Outlet]
        AppKit.NSButton value { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (label_name != null) {
                label_name.Dispose ();
                label_name = null;
            }

            if (value != null) {
                value.Dispose ();
                value = null;
            }

            if (customize != null) {
                customize.Dispose ();
                customize = null;
            }
        }
    }
}
