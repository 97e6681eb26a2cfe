// Stand-in for Apple's AppKit, which no registry here serves: NSView, NSViewResizingMask.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSView : NSResponder
	{
		public NSView() { }
		public NSView(IntPtr handle) : base(handle) { }
		protected NSView(NSObjectFlag t) : base(t) { }
		public NSView(NSCoder coder) : base(coder) { }
		public NSView(CGRect frameRect) { Frame = frameRect; }

		public virtual CGRect Frame { get; set; }
		public virtual void ViewWillDraw() { }
		public virtual void ViewDidHide() { }
		public virtual void ViewDidUnhide() { }
		public virtual void ResetCursorRects() { }
		public virtual void RemoveFromSuperview()
		{
			Superview?.subviews.Remove(this);
			Superview = null;
		}
		public virtual void Layout() { }
		public virtual void DrawRect(CGRect dirtyRect) { }

		readonly List<NSView> subviews = new List<NSView>();
		NSWindow hostWindow;

		public NSView[] Subviews => subviews.ToArray();
		public NSView Superview { get; private set; }
		/// <summary>The window whose content view is this view or one of its superviews.</summary>
		public NSWindow Window => Superview != null ? Superview.Window : hostWindow;
		internal void SetHostWindow(NSWindow window) => hostWindow = window;
		public bool Hidden { get; set; }

		public virtual void AddSubview(NSView aView)
		{
			aView.Superview?.subviews.Remove(aView);
			aView.Superview = this;
			subviews.Add(aView);
		}
	}

	[Flags]
	public enum NSViewResizingMask
	{
		NotSizable = 0,
		MinXMargin = 1,
		WidthSizable = 2,
		MaxXMargin = 4,
		MinYMargin = 8,
		HeightSizable = 16,
		MaxYMargin = 32,
	}
}
