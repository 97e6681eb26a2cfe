// Stand-in for Apple's AppKit, which no registry here serves: NSCollectionViewLayout, NSCollectionViewFlowLayout, NSCollectionViewLayoutAttributes.
// Only the members the Mac front end calls. The flow layout places the items as AppKit's does: left to
// right, a new line when the next item would pass the collection view's width, each section on new
// lines; sizes and spacings come from the delegate where it exports them
// (collectionView:layout:sizeForItemAtIndexPath:, ...minimumInteritemSpacingForSectionAtIndex:,
// ...minimumLineSpacingForSectionAtIndex:), else from the layout's own values.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSCollectionViewLayout : NSObject
	{
		/// <summary>
		/// The flow layout recomputes every item's frame on each query, asking the delegate for
		/// sizes and spacings per section and item; the base layout places nothing.
		/// </summary>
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

		public virtual CGSize ItemSize { get; set; } = new CGSize(50, 50);
		public virtual nfloat MinimumInteritemSpacing { get; set; } = 10;
		public virtual nfloat MinimumLineSpacing { get; set; } = 10;

		public override NSCollectionViewLayoutAttributes GetLayoutAttributesForItem(NSIndexPath indexPath)
		{
			return Flow().FirstOrDefault(a => a.IndexPath.Equals(indexPath));
		}

		public override NSCollectionViewLayoutAttributes[] GetLayoutAttributesForElements(CGRect rect)
		{
			return Flow().Where(a => a.Frame.X < rect.Right && rect.X < a.Frame.Right && a.Frame.Y < rect.Bottom && rect.Y < a.Frame.Bottom).ToArray();
		}

		/// <summary>
		/// This stub uses the spacing exactly as given and starts each line at x 0 with no section
		/// insets, whereas AppKit's flow layout treats the spacings as minimums, spreads the
		/// leftover width across each line and applies section insets.
		/// </summary>
		List<NSCollectionViewLayoutAttributes> Flow()
		{
			var placed = new List<NSCollectionViewLayoutAttributes>();
			var view = CollectionView;
			if (view == null)
				return placed;
			var width = view.Frame.Width;
			nfloat y = 0;
			for (nint section = 0; section < view.SectionCount; section++)
			{
				var spacing = Protocol.Call(view.WeakDelegate, "collectionView:layout:minimumInteritemSpacingForSectionAtIndex:", MinimumInteritemSpacing, view, this, section);
				var lineSpacing = Protocol.Call(view.WeakDelegate, "collectionView:layout:minimumLineSpacingForSectionAtIndex:", MinimumLineSpacing, view, this, section);
				nfloat x = 0, lineHeight = 0;
				var count = view.ItemCount(section);
				for (nint item = 0; item < count; item++)
				{
					var path = NSIndexPath.FromItemSection(item, section);
					var size = Protocol.Call(view.WeakDelegate, "collectionView:layout:sizeForItemAtIndexPath:", ItemSize, view, this, path);
					if (x > 0 && x + size.Width > width)
					{
						x = 0;
						y += lineHeight + lineSpacing;
						lineHeight = 0;
					}
					placed.Add(new NSCollectionViewLayoutAttributes { IndexPath = path, Frame = new CGRect(x, y, size.Width, size.Height) });
					x += size.Width + spacing;
					lineHeight = lineHeight > size.Height ? lineHeight : size.Height;
				}
				if (count > 0)
					y += lineHeight + lineSpacing;
			}
			return placed;
		}
	}

	public partial class NSCollectionViewLayoutAttributes : NSObject
	{
		public NSCollectionViewLayoutAttributes() { }
		public NSCollectionViewLayoutAttributes(IntPtr handle) : base(handle) { }
		protected NSCollectionViewLayoutAttributes(NSObjectFlag t) : base(t) { }
		public NSCollectionViewLayoutAttributes(NSCoder coder) : base(coder) { }

		public virtual NSIndexPath IndexPath { get; set; }
		public virtual CGRect Frame { get; set; }
		public virtual nint ZIndex { get; set; }
	}
}
