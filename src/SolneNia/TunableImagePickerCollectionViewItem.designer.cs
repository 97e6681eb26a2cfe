using Foundation;

namespace SolneNia
{
    partial class TunableImagePickerCollectionViewItem
    {
        [Outlet]
        AppKit.NSImageView image { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (image != null) {
                image.Dispose ();
                image = null;
            }
        }
    }
}
