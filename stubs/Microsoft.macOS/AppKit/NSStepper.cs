// Stand-in for Apple's AppKit, which no registry here serves: NSStepper.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSStepper : NSControl
	{
		public NSStepper() { }
		public NSStepper(IntPtr handle) : base(handle) { }
		protected NSStepper(NSObjectFlag t) : base(t) { }
		public NSStepper(NSCoder coder) : base(coder) { }
		public NSStepper(CGRect frameRect) : base(frameRect) { }
	}
}
