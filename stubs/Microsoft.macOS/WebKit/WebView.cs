// Stand-in for Apple's WebKit (a web view keeps the page it was given; no JavaScript runs), which no registry here serves: WebView, IWebPolicyDelegate.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;
using AppKit;

namespace WebKit
{
	public partial class WebView : NSView
	{
		public WebView() { }
		public WebView(IntPtr handle) : base(handle) { }
		protected WebView(NSObjectFlag t) : base(t) { }
		public WebView(NSCoder coder) : base(coder) { }
		public WebView(CGRect frameRect) : base(frameRect) { }
	}

	public interface IWebPolicyDelegate
	{
	}
}
