using System;
using System.Linq;
using Foundation;
using AppKit;
using SolneNia.ViewModels;

namespace SolneNia
{
  [Register("ClipPackCollectionViewItem")]
  public partial class ClipPackCollectionViewItem : NSCollectionViewItem
  {
    #region Constructors

    // Called when created from unmanaged code
    public ClipPackCollectionViewItem(IntPtr handle) : base(handle)
    {
    }
    #endregion
  }
}
