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
	}

	public interface INSCollectionViewElement
	{
	}
}
