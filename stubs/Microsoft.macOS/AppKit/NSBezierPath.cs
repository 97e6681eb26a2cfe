// Stand-in for Apple's AppKit, which no registry here serves: NSBezierPath.
// Only the members the Mac front end calls. A path keeps the bounds of the rounded rectangle it was made from;
// clipping to it has nothing to clip, as views draw nothing here.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSBezierPath : NSObject
	{
		public NSBezierPath() { }
		public NSBezierPath(IntPtr handle) : base(handle) { }
		protected NSBezierPath(NSObjectFlag t) : base(t) { }
		public NSBezierPath(NSCoder coder) : base(coder) { }

		public virtual CGRect Bounds { get; private set; }

		public static NSBezierPath FromRoundedRect(CGRect rect, nfloat xRadius, nfloat yRadius) => new NSBezierPath { Bounds = rect };

		public virtual void AddClip() { }
	}
}
