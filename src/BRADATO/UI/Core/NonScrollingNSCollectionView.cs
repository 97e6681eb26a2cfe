using System;
using AppKit;
using Foundation;

namespace BRADATO.UI.Core
{
    /// <summary>
    /// A collection view that a table cell shows at its full size, so that it has no scrolling of
    /// its own: the table around it scrolls.
    /// </summary>
    [Register("NonScrollingNSCollectionView")]
    public class NonScrollingNSCollectionView : NSCollectionView
    {
        public NonScrollingNSCollectionView(IntPtr handle) : base(handle)
        {
        }
    }
}
