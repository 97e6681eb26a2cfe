/*
 * Turns selection changes in a texture collection view into changes of SelectedTexture on an
 * ISwatchTextureSource, mapping each index path to the entry at that position in Textures.
 */
using System.Linq;

using AppKit;
using Foundation;
using SolneNia.ViewModels.Generic;

namespace BRADATO
{
    public class SwatchTextureCollectionViewDelegate : NSCollectionViewDelegate
    {
        ISwatchTextureSource parent;
        public SwatchTextureCollectionViewDelegate(ISwatchTextureSource parent)
        {
            this.parent = parent;
        }

        public override void ItemsSelected(NSCollectionView collectionView, NSSet indexPaths)
        {
            // With several selected paths only the first mapped texture is used; an index beyond
            // Textures yields null.
            var indexPath = indexPaths.OfType<NSIndexPath>().Select(x => parent.Textures.ElementAtOrDefault((int)x.Item)).FirstOrDefault();

            parent.SelectedTexture = indexPath;
        }
        public override NSSet ShouldSelectItems(NSCollectionView collectionView, NSSet indexPaths)
        {
            // Every proposed selection is allowed unchanged.
            return indexPaths;
        }
        public override void ItemsDeselected(NSCollectionView collectionView, NSSet indexPaths)
        {
            // Deselecting the current texture clears the selection.
            var indexPath = indexPaths.OfType<NSIndexPath>().Select(x => parent.Textures.ElementAtOrDefault((int)x.Item)).FirstOrDefault();

            if (Equals(parent.SelectedTexture, indexPath))
                parent.SelectedTexture = null;
        }
    }
}
