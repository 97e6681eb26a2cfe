using Foundation;

namespace BRADATO
{
    partial class SwatchEditorViewController
    {
        [Outlet]
        AppKit.NSButton add_swatch_button { get; set; }

        [Outlet]
        AppKit.NSButton remove_swatch_button { get; set; }

        [Outlet]
        AppKit.NSCollectionView swatch_collection_view { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (swatch_collection_view != null)
            {
                swatch_collection_view.Dispose();
                swatch_collection_view = null;
            }

            if (add_swatch_button != null)
            {
                add_swatch_button.Dispose();
                add_swatch_button = null;
            }

            if (remove_swatch_button != null)
            {
                remove_swatch_button.Dispose();
                remove_swatch_button = null;
            }
        }
    }
}
