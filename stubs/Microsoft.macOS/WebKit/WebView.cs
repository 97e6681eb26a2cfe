// Stand-in for Apple's WebKit (a web view keeps the page it was given; no JavaScript runs), which no registry here serves: WebView, WebFrame, IWebPolicyDelegate.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;
using AppKit;
using JavaScriptCore;

namespace WebKit
{
	public partial class WebView : NSView
	{
		public WebView() { }
		public WebView(IntPtr handle) : base(handle) { }
		protected WebView(NSObjectFlag t) : base(t) { }
		public WebView(NSCoder coder) : base(coder) { }
		public WebView(CGRect frameRect) : base(frameRect) { }

		public virtual WebFrame MainFrame { get; } = new WebFrame();
		public virtual NSObject WeakPolicyDelegate { get; set; }
		public virtual bool DrawsBackground { get; set; } = true;

		/// <summary>A policy decision has no navigation to go on with or stop here.</summary>
		public static void DecideUse(NSObject decisionToken) { }
		public static void DecideIgnore(NSObject decisionToken) { }
	}

	/// <summary>A frame keeps the request it last loaded; its script context runs nothing.</summary>
	public partial class WebFrame : NSObject
	{
		public virtual NSUrlRequest Request { get; private set; }
		public virtual JSContext JavaScriptContext { get; } = new JSContext();

		public virtual void LoadRequest(NSUrlRequest request) => Request = request;
	}

	public interface IWebPolicyDelegate
	{
	}
}
