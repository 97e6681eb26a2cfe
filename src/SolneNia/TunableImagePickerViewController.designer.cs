using Foundation;

namespace SolneNia
{
    [Register("TunableImagePickerViewController")]
    partial class TunableImagePickerViewController
    {
        [Outlet]
        AppKit.NSButton cancel_button { get; set; }

        [Outlet]
        AppKit.NSCollectionView global_collection { get; set; }

        [Outlet]
        AppKit.NSButton global_export_button { get; set; }

        [Outlet]
        AppKit.NSSearchField global_search { get; set; }

        [Outlet]
        AppKit.NSButton local_add_button { get; set; }

        [Outlet]
        AppKit.NSCollectionView local_collection { get; set; }

        [Outlet]
        AppKit.NSButton local_delete_button { get; set; }

        [Outlet]
        AppKit.NSButton local_export_button { get; set; }

        [Outlet]
        AppKit.NSButton local_import_button { get; set; }

        [Outlet]
        AppKit.NSButton ok_button { get; set; }

        [Outlet]
        AppKit.NSTabView tabs { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (cancel_button != null)
            {
                cancel_button.Dispose();
                cancel_button = null;
            }

            if (global_collection != null)
            {
                global_collection.Dispose();
                global_collection = null;
            }

            if (global_search != null)
            {
                global_search.Dispose();
                global_search = null;
            }

            if (local_add_button != null)
            {
                local_add_button.Dispose();
                local_add_button = null;
            }

            if (local_collection != null)
            {
                local_collection.Dispose();
                local_collection = null;
            }

            if (local_delete_button != null)
            {
                local_delete_button.Dispose();
                local_delete_button = null;
            }

            if (local_export_button != null)
            {
                local_export_button.Dispose();
                local_export_button = null;
            }

            if (local_import_button != null)
            {
                local_import_button.Dispose();
                local_import_button = null;
            }

            if (ok_button != null)
            {
                ok_button.Dispose();
                ok_button = null;
            }

            if (tabs != null)
            {
                tabs.Dispose();
                tabs = null;
            }

            if (global_export_button != null)
            {
                global_export_button.Dispose();
                global_export_button = null;
            }
        }
    }
}
