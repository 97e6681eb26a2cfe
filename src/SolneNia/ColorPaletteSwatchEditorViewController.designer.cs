using Foundation;

namespace SolneNia
{
    [Register("ColorPaletteSwatchEditorViewController")]
    partial class ColorPaletteSwatchEditorViewController
    {
        [Outlet]
        AppKit.NSTextField LabelSwatchName { get; set; }

        [Outlet]
        AppKit.NSCollectionView TagCollectionView { get; set; }

        [Outlet]
        AppKit.NSTextField TextSwatchName { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (LabelSwatchName != null)
            {
                LabelSwatchName.Dispose();
                LabelSwatchName = null;
            }

            if (TagCollectionView != null)
            {
                TagCollectionView.Dispose();
                TagCollectionView = null;
            }

            if (TextSwatchName != null)
            {
                TextSwatchName.Dispose();
                TextSwatchName = null;
            }
        }
    }
}
