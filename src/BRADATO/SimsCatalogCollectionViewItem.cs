/*
 * A collection view item that shows one catalog entry: its thumbnail, its name (which can be
 * hidden), its pack icon and a tooltip. Setting Item pushes all of these into the views. View
 * loading and selection changes are passed on to shared BRADATOCollectionViewItem helpers.
 */
using System;

using Foundation;
using AppKit;
using CoreGraphics;
using SolneNia;
using SolneNia.ViewModels;

namespace BRADATO
{
    [Register("SimsCatalogCollectionViewItem")]
    public class SimsCatalogCollectionViewItem : NSCollectionViewItem
    {
        SolneNia.ViewModels.ICatalogItem item = null;

		[Outlet]
		NSImageView pack_icon_image_view { get; set; }


		public SimsCatalogCollectionViewItem (IntPtr handle) : base (handle)
        {
        }

        public ICatalogItem Item
        {
            get => item;
            set
            {
                item = value;

                // The value must not be null; the name is hidden when the item's ShowName is
                // false.
                TextField.Hidden = !item.ShowName;
                // Disposes the image from the previous entry before replacing it, because one item
                // view can show several entries in turn.
                ImageView.Image?.Dispose();
                ImageView.Image = item.ThumbnailImage.ToNSImage();
                // A null PackIcon clears the pack icon view.
                pack_icon_image_view.Image = item.PackIcon?.ToNSImage();

                // StringValue gets an empty string for null, while the tooltip gets the raw value.
                TextField.StringValue = item.SearchText ?? "";
                View.ToolTip = item.SearchText;
            }
        }

        public override void ViewDidLoad()
        {
            BRADATOCollectionViewItem.ViewDidLoad (this);
		}

        public override Boolean Selected
        {
            get => base.Selected;
            set
            {
                // The base state is set first, so the shared helper sees the new selection value.
                base.Selected = value;
                BRADATOCollectionViewItem.OnSelectedChanged (this);
            }
        }

		void ReleaseDesignerOutlets ()
		{
			if (pack_icon_image_view != null) {
				pack_icon_image_view.Dispose ();
				pack_icon_image_view = null;
			}
		}
    }
}
