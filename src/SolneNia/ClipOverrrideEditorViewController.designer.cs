using Foundation;

namespace SolneNia
{
    partial class ClipOverrrideEditorViewController
    {
        [Outlet]
        AppKit.NSButton ClipExportButton { get; set; }

        [Outlet]
        AppKit.NSSegmentedControl ClipExportModeControl { get; set; }

        [Outlet]
        AppKit.NSButton ClipImportButton { get; set; }

        [Outlet]
        AppKit.NSTextField RigLabel { get; set; }

        [Outlet]
        AppKit.NSPopUpButton RigSelectButton { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (ClipImportButton != null)
            {
                ClipImportButton.Dispose();
                ClipImportButton = null;
            }

            if (ClipExportModeControl != null)
            {
                ClipExportModeControl.Dispose();
                ClipExportModeControl = null;
            }

            if (ClipExportButton != null)
            {
                ClipExportButton.Dispose();
                ClipExportButton = null;
            }

            if (RigSelectButton != null)
            {
                RigSelectButton.Dispose();
                RigSelectButton = null;
            }

            if (RigLabel != null)
            {
                RigLabel.Dispose();
                RigLabel = null;
            }
        }
    }
}
