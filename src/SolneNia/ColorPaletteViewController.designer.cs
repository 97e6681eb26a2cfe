using Foundation;

namespace SolneNia
{
    [Register("ColorPaletteViewController")]
    partial class ColorPaletteViewController
    {
        [Outlet]
        AppKit.NSButton AddPaletteButton { get; set; }

        [Outlet]
        AppKit.NSButton DeletePaletteButton { get; set; }

        [Outlet]
        AppKit.NSButton DuplicatePaletteButton { get; set; }

        [Outlet]
        AppKit.NSTableView PaletteListView { get; set; }

        [Outlet]
        AppKit.NSButton SaveButton { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (AddPaletteButton != null)
            {
                AddPaletteButton.Dispose();
                AddPaletteButton = null;
            }

            if (DeletePaletteButton != null)
            {
                DeletePaletteButton.Dispose();
                DeletePaletteButton = null;
            }

            if (DuplicatePaletteButton != null)
            {
                DuplicatePaletteButton.Dispose();
                DuplicatePaletteButton = null;
            }

            if (PaletteListView != null)
            {
                PaletteListView.Dispose();
                PaletteListView = null;
            }

            if (SaveButton != null)
            {
                SaveButton.Dispose();
                SaveButton = null;
            }
        }
    }
}
