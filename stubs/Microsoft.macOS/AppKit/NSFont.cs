// Stand-in for Apple's AppKit, which no registry here serves: NSFont.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSFont : NSObject
	{
		public NSFont() { }
		public NSFont(IntPtr handle) : base(handle) { }
		protected NSFont(NSObjectFlag t) : base(t) { }
		public NSFont(NSCoder coder) : base(coder) { }

		// Nothing is drawn: a font carries no metrics here.
		public static nfloat SystemFontSize => 13;
		public static NSFont SystemFontOfSize(nfloat fontSize) => new NSFont();
		public static NSFont BoldSystemFontOfSize(nfloat fontSize) => new NSFont();
	}
}
