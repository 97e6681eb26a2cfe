// Stand-in for Apple's AppKit, which no registry here serves: NSText, NSTextView, INSTextViewDelegate.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSText : NSView
	{
		public NSText() { }
		public NSText(IntPtr handle) : base(handle) { }
		protected NSText(NSObjectFlag t) : base(t) { }
		public NSText(NSCoder coder) : base(coder) { }
		public NSText(CGRect frameRect) : base(frameRect) { }
	}

	public partial class NSTextView : NSText
	{
		public NSTextView() { }
		public NSTextView(IntPtr handle) : base(handle) { }
		protected NSTextView(NSObjectFlag t) : base(t) { }
		public NSTextView(NSCoder coder) : base(coder) { }
		public NSTextView(CGRect frameRect) : base(frameRect) { }
	}

	public interface INSTextViewDelegate
	{
	}
}
