// Stand-in for Apple's AppKit, which no registry here serves: NSCollectionView, NSCollectionViewDropOperation, NSCollectionViewScrollPosition.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSCollectionView : NSView
	{
		public NSCollectionView() { }
		public NSCollectionView(IntPtr handle) : base(handle) { }
		protected NSCollectionView(NSObjectFlag t) : base(t) { }
		public NSCollectionView(NSCoder coder) : base(coder) { }
		public NSCollectionView(CGRect frameRect) : base(frameRect) { }
	}

	public enum NSCollectionViewDropOperation
	{
		On = 0,
		Before = 1,
	}

	[Flags]
	public enum NSCollectionViewScrollPosition
	{
		None = 0,
		Top = 1 << 0,
	}
}
