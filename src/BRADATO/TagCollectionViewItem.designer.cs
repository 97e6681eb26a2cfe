#pragma warning disable 1591
#pragma warning disable 169

namespace BRADATO
{
    partial class TagCollectionViewItem
    {
        [global::Foundation.Outlet]
        private AppKit.NSButton tag_checkbox { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (tag_checkbox != null) {
                tag_checkbox.Dispose ();
                tag_checkbox = null;
            }
        }
    }
}
#pragma warning restore 1591
#pragma warning restore 169
