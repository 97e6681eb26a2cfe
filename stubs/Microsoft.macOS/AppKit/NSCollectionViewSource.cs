// Stand-in for Apple's AppKit, which no registry here serves: NSCollectionViewDataSource, NSCollectionViewDelegate, INSCollectionViewDataSource, INSCollectionViewDelegate, INSCollectionViewDelegateFlowLayout.
// Only the members the Mac front end calls. The collection view calls these through their selectors.

using Foundation;

namespace AppKit
{
	public partial class NSCollectionViewDataSource : NSObject, INSCollectionViewDataSource
	{
		public NSCollectionViewDataSource() { }
		public NSCollectionViewDataSource(IntPtr handle) : base(handle) { }
		protected NSCollectionViewDataSource(NSObjectFlag t) : base(t) { }
		public NSCollectionViewDataSource(NSCoder coder) : base(coder) { }

		[Export("collectionView:numberOfItemsInSection:")]
		public virtual nint GetNumberofItems(NSCollectionView collectionView, nint section) => 0;
		[Export("collectionView:itemForRepresentedObjectAtIndexPath:")]
		public virtual NSCollectionViewItem GetItem(NSCollectionView collectionView, NSIndexPath indexPath) => null;
	}

	public partial class NSCollectionViewDelegate : NSObject, INSCollectionViewDelegate
	{
		public NSCollectionViewDelegate() { }
		public NSCollectionViewDelegate(IntPtr handle) : base(handle) { }
		protected NSCollectionViewDelegate(NSObjectFlag t) : base(t) { }
		public NSCollectionViewDelegate(NSCoder coder) : base(coder) { }

		[Export("collectionView:shouldSelectItemsAtIndexPaths:")]
		public virtual NSSet ShouldSelectItems(NSCollectionView collectionView, NSSet indexPaths) => indexPaths;
		[Export("collectionView:didSelectItemsAtIndexPaths:")]
		public virtual void ItemsSelected(NSCollectionView collectionView, NSSet indexPaths) { }
		[Export("collectionView:didDeselectItemsAtIndexPaths:")]
		public virtual void ItemsDeselected(NSCollectionView collectionView, NSSet indexPaths) { }
	}

	/// <summary>The protocol's two required methods; the others are optional (a class exports those it has).</summary>
	public interface INSCollectionViewDataSource
	{
		[Export("collectionView:numberOfItemsInSection:")]
		nint GetNumberofItems(NSCollectionView collectionView, nint section);
		[Export("collectionView:itemForRepresentedObjectAtIndexPath:")]
		NSCollectionViewItem GetItem(NSCollectionView collectionView, NSIndexPath indexPath);
	}

	/// <summary>All of the protocol's methods are optional: a class exports those it has.</summary>
	public interface INSCollectionViewDelegate
	{
	}

	/// <summary>All of the protocol's methods are optional: a class exports those it has.</summary>
	public interface INSCollectionViewDelegateFlowLayout : INSCollectionViewDelegate
	{
	}
}
