// Stand-in for Apple's WebKit (a web view keeps the page it was given; no JavaScript runs), which no registry here serves: WKWebView, WKWebViewConfiguration, WKUserContentController, WKScriptMessage, IWKScriptMessageHandler, WKNavigation.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;
using AppKit;

namespace WebKit
{
	public partial class WKWebView : NSView
	{
		public WKWebView() { }
		public WKWebView(IntPtr handle) : base(handle) { }
		protected WKWebView(NSObjectFlag t) : base(t) { }
		public WKWebView(NSCoder coder) : base(coder) { }
		public WKWebView(CGRect frameRect) : base(frameRect) { }
	}

	public partial class WKWebViewConfiguration : NSObject
	{
		public WKWebViewConfiguration() { }
		public WKWebViewConfiguration(IntPtr handle) : base(handle) { }
		protected WKWebViewConfiguration(NSObjectFlag t) : base(t) { }
		public WKWebViewConfiguration(NSCoder coder) : base(coder) { }
	}

	public partial class WKUserContentController : NSObject
	{
		public WKUserContentController() { }
		public WKUserContentController(IntPtr handle) : base(handle) { }
		protected WKUserContentController(NSObjectFlag t) : base(t) { }
		public WKUserContentController(NSCoder coder) : base(coder) { }
	}

	public partial class WKScriptMessage : NSObject
	{
		public WKScriptMessage() { }
		public WKScriptMessage(IntPtr handle) : base(handle) { }
		protected WKScriptMessage(NSObjectFlag t) : base(t) { }
		public WKScriptMessage(NSCoder coder) : base(coder) { }
	}

	public interface IWKScriptMessageHandler
	{
	}

	public partial class WKNavigation : NSObject
	{
		public WKNavigation() { }
		public WKNavigation(IntPtr handle) : base(handle) { }
		protected WKNavigation(NSObjectFlag t) : base(t) { }
		public WKNavigation(NSCoder coder) : base(coder) { }
	}
}
