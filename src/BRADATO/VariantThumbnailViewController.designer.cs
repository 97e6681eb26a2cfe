using Foundation;

namespace BRADATO
{
    partial class VariantThumbnailViewController
    {
        [Outlet]
        AppKit.NSButton clear_button { get; set; }

        [Outlet]
        AppKit.NSButton export_button { get; set; }

        [Outlet]
        AppKit.NSImageView image_view { get; set; }

        [Outlet]
        AppKit.NSButton import_button { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (clear_button != null)
            {
                clear_button.Dispose();
                clear_button = null;
            }

            if (export_button != null)
            {
                export_button.Dispose();
                export_button = null;
            }

            if (image_view != null)
            {
                image_view.Dispose();
                image_view = null;
            }

            if (import_button != null)
            {
                import_button.Dispose();
                import_button = null;
            }
        }
    }
}
