using Foundation;

namespace SolneNia
{
    [Register("TunableStringPickerViewController")]
    partial class TunableStringPickerViewController
    {
        [Outlet]
        AppKit.NSButton cancel_button { get; set; }

        [Outlet]
        AppKit.NSSearchField global_search { get; set; }

        [Outlet]
        AppKit.NSTableView global_table { get; set; }

        [Outlet]
        AppKit.NSButton local_add_button { get; set; }

        [Outlet]
        AppKit.NSButton local_delete_button { get; set; }

        [Outlet]
        AppKit.NSSearchField local_search { get; set; }

        [Outlet]
        AppKit.NSTableView local_table { get; set; }

        [Outlet]
        AppKit.NSTextField local_value { get; set; }

        [Outlet]
        AppKit.NSButton ok_button { get; set; }

        [Outlet]
        AppKit.NSTabView tabs { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (tabs != null)
            {
                tabs.Dispose();
                tabs = null;
            }

            if (local_add_button != null)
            {
                local_add_button.Dispose();
                local_add_button = null;
            }

            if (local_delete_button != null)
            {
                local_delete_button.Dispose();
                local_delete_button = null;
            }

            if (local_value != null)
            {
                local_value.Dispose();
                local_value = null;
            }

            if (local_search != null)
            {
                local_search.Dispose();
                local_search = null;
            }

            if (local_table != null)
            {
                local_table.Dispose();
                local_table = null;
            }

            if (global_search != null)
            {
                global_search.Dispose();
                global_search = null;
            }

            if (global_table != null)
            {
                global_table.Dispose();
                global_table = null;
            }

            if (ok_button != null)
            {
                ok_button.Dispose();
                ok_button = null;
            }

            if (cancel_button != null)
            {
                cancel_button.Dispose();
                cancel_button = null;
            }
        }
    }
}
