// Stand-in for Apple's AppKit, which no registry here serves: NSView, NSViewResizingMask.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;
using CoreAnimation;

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
			var window = Window;
			Superview?.subviews.Remove(this);
			Superview = null;
			window?.UpdateAppearance();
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

		/// <summary>The view's own coordinates: its frame's size at the origin.</summary>
		public virtual CGRect Bounds => new CGRect(new CGPoint(0, 0), Frame.Size);
		public virtual string Identifier { get; set; }
		public virtual string ToolTip { get; set; }
		public virtual NSMenu Menu { get; set; }
		public virtual NSViewResizingMask AutoresizingMask { get; set; }
		public virtual bool TranslatesAutoresizingMaskIntoConstraints { get; set; } = true;
		public virtual bool NeedsDisplay { get; set; }

		CALayer layer;
		bool wantsLayer;

		/// <summary>A view that wants a layer gets one (nothing is drawn into it).</summary>
		public virtual bool WantsLayer
		{
			get => wantsLayer;
			set
			{
				wantsLayer = value;
				if (value && layer == null)
					layer = new CALayer();
			}
		}

		public virtual CALayer Layer
		{
			get => layer;
			set => layer = value;
		}

		/// <summary>The nearest superview that is a scroll view.</summary>
		public virtual NSScrollView EnclosingScrollView
		{
			get
			{
				for (var view = Superview; view != null; view = view.Superview)
				{
					if (view is NSScrollView scroll)
						return scroll;
				}
				return null;
			}
		}

		/// <summary>No drag comes from outside here: the types are not kept.</summary>
		public virtual void RegisterForDraggedTypes(string[] newTypes) { }

		/// <summary>No layout engine here: the frames stay as set.</summary>
		public virtual void LayoutSubtreeIfNeeded() => Layout();

		/// <summary>No cursor is shown here: the rect is not kept.</summary>
		public virtual void AddCursorRect(CGRect aRect, NSCursor cursor) { }

		public virtual void SetNeedsDisplayInRect(CGRect invalidRect) => NeedsDisplay = true;

		/// <summary>Converts a point of <paramref name="aView"/> (of the window when null) to this view's coordinates.</summary>
		public virtual CGPoint ConvertPointFromView(CGPoint aPoint, NSView aView)
		{
			var from = aView?.OriginInWindow() ?? new CGPoint(0, 0);
			var to = OriginInWindow();
			return new CGPoint(aPoint.X + from.X - to.X, aPoint.Y + from.Y - to.Y);
		}

		CGPoint OriginInWindow()
		{
			nfloat x = 0, y = 0;
			for (var view = this; view != null; view = view.Superview)
			{
				x += view.Frame.X;
				y += view.Frame.Y;
			}
			return new CGPoint(x, y);
		}

		public virtual void AddSubview(NSView aView) => InsertSubview(aView, subviews.Count);

		internal void InsertSubview(NSView aView, int index)
		{
			aView.Superview?.subviews.Remove(aView);
			aView.Superview = this;
			subviews.Insert(Math.Clamp(index, 0, subviews.Count), aView);
			Window?.UpdateAppearance();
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
