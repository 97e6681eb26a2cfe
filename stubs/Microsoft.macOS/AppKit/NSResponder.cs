// Stand-in for Apple's AppKit, which no registry here serves: NSResponder.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSResponder : NSObject
	{
		public NSResponder() { }
		public NSResponder(IntPtr handle) : base(handle) { }
		protected NSResponder(NSObjectFlag t) : base(t) { }
		public NSResponder(NSCoder coder) : base(coder) { }

		public virtual void MouseDown(NSEvent theEvent) { }
		public virtual void MouseUp(NSEvent theEvent) { }
		public virtual void MouseEntered(NSEvent theEvent) { }
		public virtual void MouseExited(NSEvent theEvent) { }
		public virtual void RightMouseDown(NSEvent theEvent) { }
		public virtual void KeyDown(NSEvent theEvent) { }
		public virtual void KeyUp(NSEvent theEvent) { }
		public virtual bool AcceptsFirstResponder() => false;
		public virtual bool BecomeFirstResponder() => true;
		public virtual bool ResignFirstResponder() => true;
		public virtual bool CommitEditing() => true;
	}
}
