using Foundation;

namespace SolneNia
{
    [Register("ColorPaletteEditorViewController")]
    partial class ColorPaletteEditorViewController
    {
        [Outlet]
        AppKit.NSButton ApplyPaletteButton { get; set; }

        [Outlet]
        AppKit.NSButton ImportPaletteButton { get; set; }

        [Outlet]
        AppKit.NSTextField LabelCreatorName { get; set; }

        [Outlet]
        AppKit.NSTextField LabelPaletteDescription { get; set; }

        [Outlet]
        AppKit.NSTextField LabelPaletteName { get; set; }

        [Outlet]
        AppKit.NSTextField PaletteCreatorText { get; set; }

        [Outlet]
        AppKit.NSTextView PaletteDescriptionText { get; set; }

        [Outlet]
        AppKit.NSTextField PaletteNameText { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (ApplyPaletteButton != null)
            {
                ApplyPaletteButton.Dispose();
                ApplyPaletteButton = null;
            }

            if (ImportPaletteButton != null)
            {
                ImportPaletteButton.Dispose();
                ImportPaletteButton = null;
            }

            if (LabelCreatorName != null)
            {
                LabelCreatorName.Dispose();
                LabelCreatorName = null;
            }

            if (LabelPaletteDescription != null)
            {
                LabelPaletteDescription.Dispose();
                LabelPaletteDescription = null;
            }

            if (LabelPaletteName != null)
            {
                LabelPaletteName.Dispose();
                LabelPaletteName = null;
            }

            if (PaletteCreatorText != null)
            {
                PaletteCreatorText.Dispose();
                PaletteCreatorText = null;
            }

            if (PaletteDescriptionText != null)
            {
                PaletteDescriptionText.Dispose();
                PaletteDescriptionText = null;
            }

            if (PaletteNameText != null)
            {
                PaletteNameText.Dispose();
                PaletteNameText = null;
            }
        }
    }
}
