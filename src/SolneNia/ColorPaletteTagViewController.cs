/*
 * A view controller with one collection view outlet, which ReleaseDesignerOutlets disposes and
 * clears.
 */
using System;
using AppKit;
using Foundation;

namespace SolneNia
{
    [Register ("ColorPaletteTagViewController")]
    public class ColorPaletteTagViewController : NSViewController
    {
        public ColorPaletteTagViewController (IntPtr handle) : base (handle)
        {
        }

        [Outlet]
        NSCollectionView TagCollectionView { get; set; }

        /// <summary>
        /// Nulling the outlet after disposing it makes a second call do nothing.
        /// </summary>
        void ReleaseDesignerOutlets ()
        {
            if (TagCollectionView != null) {
                TagCollectionView.Dispose ();
                TagCollectionView = null;
            }
        }
    }
}
