using Foundation;

namespace SolneNia
{
    partial class TuningEditorViewController
    {
        [Outlet]
        AppKit.NSButton add_button { get; set; }

        [Outlet]
        AppKit.NSButton delete_button { get; set; }

        [Outlet]
        AppKit.NSButton duplicate_button { get; set; }

        [Outlet]
        AppKit.NSButton extract_button { get; set; }

        [Outlet]
        AppKit.NSStackView label_tdesc { get; set; }

        [Outlet]
        AppKit.NSPopUpButton popup_tdesc { get; set; }

        [Outlet]
        AppKit.NSButton rename_button { get; set; }

        [Outlet]
        AppKit.NSTableView tuning_grouped_item_list { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (add_button != null)
            {
                add_button.Dispose();
                add_button = null;
            }

            if (delete_button != null)
            {
                delete_button.Dispose();
                delete_button = null;
            }

            if (duplicate_button != null)
            {
                duplicate_button.Dispose();
                duplicate_button = null;
            }

            if (extract_button != null)
            {
                extract_button.Dispose();
                extract_button = null;
            }

            if (rename_button != null)
            {
                rename_button.Dispose();
                rename_button = null;
            }

            if (tuning_grouped_item_list != null)
            {
                tuning_grouped_item_list.Dispose();
                tuning_grouped_item_list = null;
            }

            if (label_tdesc != null)
            {
                label_tdesc.Dispose();
                label_tdesc = null;
            }

            if (popup_tdesc != null)
            {
                popup_tdesc.Dispose();
                popup_tdesc = null;
            }
        }
    }
}
