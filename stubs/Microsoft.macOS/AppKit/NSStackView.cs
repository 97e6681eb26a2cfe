// Stand-in for Apple's AppKit, which no registry here serves: NSStackView, NSStackViewGravity.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSStackView : NSView
	{
		public NSStackView() { }
		public NSStackView(IntPtr handle) : base(handle) { }
		protected NSStackView(NSObjectFlag t) : base(t) { }
		public NSStackView(NSCoder coder) : base(coder) { }
		public NSStackView(CGRect frameRect) : base(frameRect) { }

		/// <summary>The stacked views are the subviews, in order (the gravity areas follow one another).</summary>
		public virtual void InsertView(NSView view, nuint index, NSStackViewGravity gravity) => InsertSubview(view, (int)index);

		public virtual void RemoveView(NSView view)
		{
			if (view.Superview == this)
				view.RemoveFromSuperview();
		}
	}

	public enum NSStackViewGravity
	{
		Leading = 1,
		Center = 2,
		Trailing = 3,
	}
}
