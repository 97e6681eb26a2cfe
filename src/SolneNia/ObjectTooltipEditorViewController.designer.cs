using Foundation;

namespace SolneNia
{
    partial class ObjectTooltipEditorViewController
    {
        [Outlet]
        AppKit.NSButton applyAllButton { get; set; }

        [Outlet]
        AppKit.NSPopUpButton tagCombo { get; set; }

        [Outlet]
        AppKit.NSTextField tagLabel { get; set; }

        [Outlet]
        AppKit.NSTableView tagList { get; set; }

        [Outlet]
        AppKit.NSTextField tagNotes { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (applyAllButton != null) {
                applyAllButton.Dispose ();
                applyAllButton = null;
            }

            if (tagCombo != null) {
                tagCombo.Dispose ();
                tagCombo = null;
            }

            if (tagLabel != null) {
                tagLabel.Dispose ();
                tagLabel = null;
            }

            if (tagList != null) {
                tagList.Dispose ();
                tagList = null;
            }

            if (tagNotes != null) {
                tagNotes.Dispose ();
                tagNotes = null;
            }
        }
    }
}
