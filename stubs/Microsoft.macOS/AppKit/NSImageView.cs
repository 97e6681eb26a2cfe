// Stand-in for Apple's AppKit, which no registry here serves: NSImageView.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSImageView : NSControl
	{
		public NSImageView() { }
		public NSImageView(IntPtr handle) : base(handle) { }
		protected NSImageView(NSObjectFlag t) : base(t) { }
		public NSImageView(NSCoder coder) : base(coder) { }
		public NSImageView(CGRect frameRect) : base(frameRect) { }

		public virtual NSImage Image { get; set; }
		public virtual NSImageScale ImageScaling { get; set; }
	}
}
