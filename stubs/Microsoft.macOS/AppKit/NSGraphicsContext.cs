// Stand-in for Apple's AppKit, which no registry here serves: NSGraphicsContext, NSCompositingOperation.
// Only the members the Mac front end calls. The current context is the one an NSImage's LockFocus set;
// outside that (a view's DrawRect) it is a context that draws nothing, as there is no screen.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSGraphicsContext : NSObject
	{
		[ThreadStatic]
		static NSGraphicsContext current;
		static readonly NSGraphicsContext screen = new NSGraphicsContext { CGContext = new CGContext() };

		public NSGraphicsContext() { }
		public NSGraphicsContext(IntPtr handle) : base(handle) { }
		protected NSGraphicsContext(NSObjectFlag t) : base(t) { }
		public NSGraphicsContext(NSCoder coder) : base(coder) { }

		public virtual CGContext CGContext { get; private set; }

		public static NSGraphicsContext CurrentContext
		{
			get => current ?? screen;
			set => current = value;
		}

		public static NSGraphicsContext FromCGContext(CGContext context) => new NSGraphicsContext { CGContext = context };
	}

	public enum NSCompositingOperation
	{
		Copy = 1,
		SourceOver = 2,
	}
}
