// Stand-in for Apple's AppKit, which no registry here serves: NSCollectionViewLayout, NSCollectionViewFlowLayout, NSCollectionViewLayoutAttributes.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSCollectionViewLayout : NSObject
	{
		public NSCollectionViewLayout() { }
		public NSCollectionViewLayout(IntPtr handle) : base(handle) { }
		protected NSCollectionViewLayout(NSObjectFlag t) : base(t) { }
		public NSCollectionViewLayout(NSCoder coder) : base(coder) { }

		public virtual NSCollectionView CollectionView { get; internal set; }

		public virtual NSCollectionViewLayoutAttributes GetLayoutAttributesForItem(NSIndexPath indexPath) => null;
		public virtual NSCollectionViewLayoutAttributes[] GetLayoutAttributesForElements(CGRect rect) => new NSCollectionViewLayoutAttributes[0];
	}

	public partial class NSCollectionViewFlowLayout : NSCollectionViewLayout
	{
		public NSCollectionViewFlowLayout() { }
		public NSCollectionViewFlowLayout(IntPtr handle) : base(handle) { }
		protected NSCollectionViewFlowLayout(NSObjectFlag t) : base(t) { }
		public NSCollectionViewFlowLayout(NSCoder coder) : base(coder) { }

		public virtual CGSize ItemSize { get; set; }
		public virtual nfloat MinimumInteritemSpacing { get; set; } = 10;
		public virtual nfloat MinimumLineSpacing { get; set; } = 10;

		public override NSCollectionViewLayoutAttributes GetLayoutAttributesForItem(NSIndexPath indexPath)
		{
			return CollectionView?.GetItem(indexPath) == null ? null : new NSCollectionViewLayoutAttributes { IndexPath = indexPath };
		}
	}

	public partial class NSCollectionViewLayoutAttributes : NSObject
	{
		public NSCollectionViewLayoutAttributes() { }
		public NSCollectionViewLayoutAttributes(IntPtr handle) : base(handle) { }
		protected NSCollectionViewLayoutAttributes(NSObjectFlag t) : base(t) { }
		public NSCollectionViewLayoutAttributes(NSCoder coder) : base(coder) { }

		public virtual NSIndexPath IndexPath { get; set; }
		public virtual nint ZIndex { get; set; }
	}
}
