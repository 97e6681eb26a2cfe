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
            set {
                
                // Assigning the same resource again is skipped, which avoids clearing the image
                // and decoding it again.
                if(Object.Equals(value, viewModel))
                    return;

                viewModel = value;

                ImageView.Image?.Dispose();
                ImageView.Image = null;

                if (ViewModel != null && viewModel.IsImagePreview)
                {
                    // The thumbnail is converted off the main thread. Only setting the image goes
                    // through the main thread.
                    Task.Factory.StartNew(() => {

                        // This reads the ViewModel property when the task runs, not the value
                        // captured at the start. A later reassignment can therefore load a
                        // different resource's image.
                        var img = ViewModel.Image.ToNSImage();

                        BeginInvokeOnMainThread(() => {
                            // The image shown at this point is disposed before it is replaced. If
                            // several loads finish, the last one to arrive is the one that stays
                            // on screen.
                            ImageView.Image?.Dispose();
                            ImageView.Image = img;
                        });

                    });
                }
                
            }
        }
    }
}
