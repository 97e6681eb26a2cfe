// Stand-in for Apple's AppKit, which no registry here serves: NSEvent, NSEventModifierMask, NSKey.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSEvent : NSObject
	{
		public NSEvent() { }
		public NSEvent(IntPtr handle) : base(handle) { }
		protected NSEvent(NSObjectFlag t) : base(t) { }
		public NSEvent(NSCoder coder) : base(coder) { }
	}

	[Flags]
	public enum NSEventModifierMask
	{
		ShiftKeyMask = 1 << 17,
		ControlKeyMask = 1 << 18,
		AlternateKeyMask = 1 << 19,
		CommandKeyMask = 1 << 20,
	}

	public partial class NSKey
	{
	}
}
