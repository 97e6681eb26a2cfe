/*
 * Shows one resource as a thumbnail in a collection view and builds its preview image on a
 * background task.
 */
using System;
using System.Threading.Tasks;

using Foundation;
using AppKit;

using SolneNia.ViewModels.Warehouse;

namespace SolneNia
{
    public partial class WarehouseThumbnailCollectionViewItem : NSCollectionViewItem
    {
        WarehouseResourceViewModelBase viewModel;

        public WarehouseThumbnailCollectionViewItem(IntPtr handle) : base(handle)
        {
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
        }

        public WarehouseResourceViewModelBase ViewModel {

            get => viewModel;
            // A new resource clears and disposes the current image at once. Only resources with
            // IsImagePreview start a background conversion of Image to NSImage, and the result is
            // applied on the main thread. An equal resource returns early and keeps its image.
            set {
                
                if(Object.Equals(value, viewModel))
                    return;

                viewModel = value;

                ImageView.Image?.Dispose();
                ImageView.Image = null;

                if (ViewModel != null && viewModel.IsImagePreview)
                {
                    // The resource is captured so the completion can tell whether the item was
                    // given another resource while the image was converting.
                    var model = viewModel;
                    Task.Factory.StartNew(() => {

                        var img = model.Image.ToNSImage();

                        BeginInvokeOnMainThread(() => {
                            // A load that finishes after the item was given another resource
                            // shows nothing and lets its image go. The image shown at this point
                            // is disposed before it is replaced.
                            if (viewModel != model)
                            {
                                img?.Dispose();
                                return;
                            }
                            ImageView.Image?.Dispose();
                            ImageView.Image = img;
                        });

                    });
                }
                
            }
        }
    }
}
