// Stand-in for Apple's AppKit, which no registry here serves: NSCollectionViewItem, INSCollectionViewElement.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSCollectionViewItem : NSViewController
	{
		public NSCollectionViewItem() { }
		public NSCollectionViewItem(IntPtr handle) : base(handle) { }
		protected NSCollectionViewItem(NSObjectFlag t) : base(t) { }
		public NSCollectionViewItem(NSCoder coder) : base(coder) { }

		public virtual bool Selected { get; set; }
		public virtual NSCollectionView CollectionView { get; internal set; }

		[Outlet]
		public virtual NSTextField TextField { get; set; }
		[Outlet]
		public virtual NSImageView ImageView { get; set; }
	}

	/// <summary>All of the protocol's methods are optional.</summary>
	public interface INSCollectionViewElement
	{
	}
}
