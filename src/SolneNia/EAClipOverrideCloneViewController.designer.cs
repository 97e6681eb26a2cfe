using Foundation;

namespace SolneNia
{
    partial class EAClipOverrideCloneViewController
    {
        [Outlet]
        AppKit.NSButton CancelButton { get; set; }

        [Outlet]
        AppKit.NSTableView ClipTableView { get; set; }

        [Outlet]
        AppKit.NSButton NextButton { get; set; }

        [Outlet]
        AppKit.NSSearchField SearchFIeld { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }

            if (ClipTableView != null)
            {
                ClipTableView.Dispose();
                ClipTableView = null;
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
                NextButton = null;
            }

            if (SearchFIeld != null)
            {
                SearchFIeld.Dispose();
                SearchFIeld = null;
            }
        }
    }
}
