// Stand-in for Apple's AppKit, which no registry here serves: NSProgressIndicator.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSProgressIndicator : NSView
	{
		public NSProgressIndicator() { }
		public NSProgressIndicator(IntPtr handle) : base(handle) { }
		protected NSProgressIndicator(NSObjectFlag t) : base(t) { }
		public NSProgressIndicator(NSCoder coder) : base(coder) { }
		public NSProgressIndicator(CGRect frameRect) : base(frameRect) { }

		public virtual double DoubleValue { get; set; }
		public virtual void StartAnimation(NSObject sender) { }
		public virtual void StopAnimation(NSObject sender) { }
	}
}
