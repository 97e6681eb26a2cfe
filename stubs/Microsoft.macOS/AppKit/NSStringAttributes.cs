// Stand-in for Apple's AppKit, which no registry here serves: NSStringAttributes, NSStringAttributeKey, NSTextAlignment.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSStringAttributes : NSObject
	{
		public NSStringAttributes() { }
		public NSStringAttributes(IntPtr handle) : base(handle) { }
		protected NSStringAttributes(NSObjectFlag t) : base(t) { }
		public NSStringAttributes(NSCoder coder) : base(coder) { }
	}

	public static class NSStringAttributeKey
	{
	}

	public enum NSTextAlignment
	{
		Left = 0,
		Right = 1,
		Center = 2,
		Justified = 3,
		Natural = 4,
	}
}
