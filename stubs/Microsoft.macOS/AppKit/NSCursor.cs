// Stand-in for Apple's AppKit, which no registry here serves: NSCursor.
// Only the members the Mac front end calls. No cursor is shown here; the current one is kept.

using Foundation;

namespace AppKit
{
	public partial class NSCursor : NSObject
	{
		public NSCursor() { }
		public NSCursor(IntPtr handle) : base(handle) { }
		protected NSCursor(NSObjectFlag t) : base(t) { }
		public NSCursor(NSCoder coder) : base(coder) { }

		public static NSCursor ArrowCursor { get; } = new NSCursor();

		public static NSCursor PointingHandCursor { get; } = new NSCursor();

		public static NSCursor IBeamCursor { get; } = new NSCursor();

		public static NSCursor CurrentCursor { get; private set; } = ArrowCursor;

		public bool IsSetOnMouseEntered { get; private set; }

		public bool IsSetOnMouseExited { get; private set; }

		public void Set() => CurrentCursor = this;

		public void SetOnMouseEntered(bool flag) => IsSetOnMouseEntered = flag;

		public void SetOnMouseExited(bool flag) => IsSetOnMouseExited = flag;
	}
}
