using Foundation;

namespace SolneNia
{
    partial class MyCCItemCellView
    {
        [Outlet]
        AppKit.NSTextField Label { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (Label != null) {
                Label.Dispose ();
                Label = null;
            }
        }
    }
}
