using Foundation;

namespace SolneNia
{
    partial class TuningElementEditorViewController
    {
        [Outlet]
        AppKit.NSTextView editor_description_view { get; set; }

        [Outlet]
        AppKit.NSOutlineView editor_outline_view { get; set; }

        [Outlet]
        AppKit.NSSearchField editor_search_field { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (editor_search_field != null)
            {
                editor_search_field.Dispose();
                editor_search_field = null;
            }

            if (editor_outline_view != null)
            {
                editor_outline_view.Dispose();
                editor_outline_view = null;
            }

            if (editor_description_view != null)
            {
                editor_description_view.Dispose();
                editor_description_view = null;
            }
        }
    }
}
