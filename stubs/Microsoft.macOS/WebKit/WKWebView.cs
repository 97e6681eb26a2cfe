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

		public WKWebView(CGRect frame, WKWebViewConfiguration configuration) : base(frame)
		{
			Configuration = configuration ?? new WKWebViewConfiguration();
		}

		public virtual WKWebViewConfiguration Configuration { get; } = new WKWebViewConfiguration();

		/// <summary>The request last loaded (nothing fetches or shows it).</summary>
		public virtual NSUrlRequest Request { get; private set; }

		public virtual WKNavigation LoadRequest(NSUrlRequest request)
		{
			Request = request;
			return new WKNavigation();
		}

		/// <summary>No JavaScript runs: completes at once with no result.</summary>
		public virtual Task<NSObject> EvaluateJavaScriptAsync(string javascript) => Task.FromResult<NSObject>(null);
	}

	public partial class WKWebViewConfiguration : NSObject
	{
		public WKWebViewConfiguration() { }
		public WKWebViewConfiguration(IntPtr handle) : base(handle) { }
		protected WKWebViewConfiguration(NSObjectFlag t) : base(t) { }
		public WKWebViewConfiguration(NSCoder coder) : base(coder) { }

		public virtual WKUserContentController UserContentController { get; set; } = new WKUserContentController();
	}

	/// <summary>Keeps the script message handlers by name (no page script sends to them here).</summary>
	public partial class WKUserContentController : NSObject
	{
		readonly Dictionary<string, IWKScriptMessageHandler> handlers = new Dictionary<string, IWKScriptMessageHandler>();

		public WKUserContentController() { }
		public WKUserContentController(IntPtr handle) : base(handle) { }
		protected WKUserContentController(NSObjectFlag t) : base(t) { }
		public WKUserContentController(NSCoder coder) : base(coder) { }

		public virtual void AddScriptMessageHandler(IWKScriptMessageHandler scriptMessageHandler, string name) => handlers[name] = scriptMessageHandler;
	}

	public partial class WKScriptMessage : NSObject
	{
		public WKScriptMessage() { }
		public WKScriptMessage(IntPtr handle) : base(handle) { }
		protected WKScriptMessage(NSObjectFlag t) : base(t) { }
		public WKScriptMessage(NSCoder coder) : base(coder) { }

		public virtual string Name { get; }
		public virtual NSObject Body { get; }
	}

	public interface IWKScriptMessageHandler
	{
		[Export("userContentController:didReceiveScriptMessage:")]
		void DidReceiveScriptMessage(WKUserContentController userContentController, WKScriptMessage message);
	}

	public partial class WKNavigation : NSObject
	{
		public WKNavigation() { }
		public WKNavigation(IntPtr handle) : base(handle) { }
		protected WKNavigation(NSObjectFlag t) : base(t) { }
		public WKNavigation(NSCoder coder) : base(coder) { }
	}
}
