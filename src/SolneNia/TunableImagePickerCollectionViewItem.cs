/*
 * Collection view item that shows an image reference's preview bitmap, with the reference's name
 * as the tooltip. Selection changes and view loading are also passed to the shared
 * BRADATOCollectionViewItem helpers.
 */
using System;
using AppKit;
using Foundation;
using BRADATO;

namespace SolneNia
{
    [Register("TunableImagePickerCollectionViewItem")]
    public partial class TunableImagePickerCollectionViewItem : NSCollectionViewItem
    {
        Shared.ViewModels.Tuning.Data.Items.ImageReference viewModel;

        public TunableImagePickerCollectionViewItem (IntPtr handle) : base (handle)
        {
        }

        public override bool Selected
        {
            get => base.Selected;
            set
            {
                base.Selected = value;
                // The base setter runs first, so the helper is called after the new selection
                // state is stored.
                BRADATOCollectionViewItem.OnSelectedChanged (this);
            }
        }

        public override void ViewDidLoad ()
        {
            base.ViewDidLoad ();

            BRADATOCollectionViewItem.ViewDidLoad (this);
        }

        public Shared.ViewModels.Tuning.Data.Items.ImageReference ViewModel
        {
            get => viewModel;
            set
            {
                viewModel = value;

                // A null view model, preview or bitmap clears the image.
                image.Image = ViewModel?.Preview?.Bitmap?.ToNSImage ();
                image.ToolTip = ViewModel?.Name;
            }
        }
    }
}
