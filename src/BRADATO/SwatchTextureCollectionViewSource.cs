/*
 * Supplies collection view cells for an ISwatchTextureSource, one per entry in Textures, each
 * showing the texture's bitmap converted to an NSImage.
 */
using System;
using System.Linq;

using AppKit;
using Foundation;
using SolneNia;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;

namespace BRADATO
{
    public class SwatchTextureCollectionViewSource : NSCollectionViewDataSource
    {
        ISwatchTextureSource svc;

        public SwatchTextureCollectionViewSource(ISwatchTextureSource svc)
        {
            this.svc = svc;
        }

        public override NSCollectionViewItem GetItem(NSCollectionView collectionView, NSIndexPath indexPath)
        {
            var texture = svc.Textures.ElementAt<Sims4SwatchTextureBase>((int)indexPath.Item);
            var item = collectionView.MakeItem("SwatchTextureCollectionViewItem", indexPath) as SwatchTextureCollectionViewItem;
            // A reused item may still hold the image of its previous texture, which is disposed
            // before the new one is set.
            item.ImageView.Image?.Dispose();
            item.ImageView.Image = texture.Image.Bitmap.ToNSImage();

            return item;
        }

        public override nint GetNumberofItems(NSCollectionView collectionView, nint section)
        {
            return svc.Textures.Count;
        }
    }
}
