using System;
using System.Globalization;
using Foundation;
using JavaScriptCore;
using WebKit;
using SolneNia.Logging;
using System.Linq;
using AppKit;
using SolneNia.Shared;
using SolneNia.Data.IO.Json;

namespace SolneNia
{
    [Register ("WarehouseSourceEditorViewController")]
    public class WarehouseSourceEditorViewController : NSViewController, IWebPolicyDelegate, IWKScriptMessageHandler
    {
        /// <summary>
        /// The WebView taken from the view's subviews; in WK mode it is removed and this stays
        /// null.
        /// </summary>
        WebView web_view;
        WKUserContentController uc;
        /// <summary>
        /// Backing store for Text; incoming edits write it directly, so they are not pushed back
        /// into the page.
        /// </summary>
        public string text;
        WarehouseSourceLanguage language;
        /// <summary>
        /// Set in ViewDidLoad, so the other methods depend on the view having loaded first.
        /// </summary>
        public bool UseWK;
        public WarehouseSourceEditorViewController (IntPtr handle) : base (handle)
        {

        }

        [Export("webView:decidePolicyForNavigationAction:request:frame:decisionListener:")]
        public void DecidePolicyForNavigation (WebView webView,
                                               NSDictionary actionInformation,
                                               NSUrlRequest request,
                                               NSObject frame,
                                               NSObject decisionToken)
        {
            if (request.Url.AbsoluteString.StartsWith("bradato://", StringComparison.Ordinal))
            {
                // While UpdateText is evaluating setValue synchronously, the change the page
                // reports back is the text just set, so it is not echoed to the delegate.
                if (!setting_text)
                {
                    var set_text = request.Url.AbsoluteString.Substring("bradato://".Length);
                    set_text = NSUrlUtilities_NSString.CreateStringByRemovingPercentEncoding (new NSString (set_text));
                    text = set_text;
                    Delegate?.OnSourceUpdated(this, set_text);
                }
                // The navigation is always ignored, so the editor page stays loaded; any other URL
                // is allowed to load.
                WebView.DecideIgnore(decisionToken);
            }
            else
            {
                WebView.DecideUse(decisionToken);
            }
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            var version = NSProcessInfo.ProcessInfo.OperatingSystemVersion;

            UseWK = NSProcessInfo.ProcessInfo.IsOperatingSystemAtLeastVersion(new NSOperatingSystemVersion(10, 10, 0));

            // FirstOrDefault yields null if the view holds no WebView, and the legacy branch below
            // uses it without a check.
            web_view = View.EnumerateSubviews().OfType<WebView>().FirstOrDefault();

            if (UseWK)
            {
                web_view.RemoveFromSuperview();
                web_view = null;

                uc = new WKUserContentController();
                // These names must match what the page posts to; DidReceiveScriptMessage switches
                // on the same two strings.
                uc.AddScriptMessageHandler(this, "error");
                uc.AddScriptMessageHandler(this, "bradato");

                var wk_config = new WKWebViewConfiguration { UserContentController = uc };

                wk_web_view = new WKWebView(View.Frame, wk_config);
                // drawsBackground is switched off through key-value coding on the WKWebView.
                wk_web_view.SetValueForKey (NSObject.FromObject(false), new NSString("drawsBackground"));
                // This makes WebView background transparent.
                wk_web_view.Layer.BackgroundColor = NSColor.Clear.CGColor;
                View.AddSubview(wk_web_view);

                // The four constraints pin the web view to every edge of the controller's view, so
                // it resizes with it.
                var con1 = NSLayoutConstraint.Create(wk_web_view, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, View, NSLayoutAttribute.Leading, 1, 0);
                con1.Active = true;

                var con2 = NSLayoutConstraint.Create(wk_web_view, NSLayoutAttribute.Trailing, NSLayoutRelation.Equal, View, NSLayoutAttribute.Trailing, 1, 0);
                con2.Active = true;

                var con3 = NSLayoutConstraint.Create(wk_web_view, NSLayoutAttribute.Top, NSLayoutRelation.Equal, View, NSLayoutAttribute.Top, 1, 0);
                con3.Active = true;

                var con4 = NSLayoutConstraint.Create(wk_web_view, NSLayoutAttribute.Bottom, NSLayoutRelation.Equal, View, NSLayoutAttribute.Bottom, 1, 0);
                con4.Active = true;

                // Without this, the autoresizing mask would add its own constraints that clash
                // with the four edge constraints.
                wk_web_view.TranslatesAutoresizingMaskIntoConstraints = false;

                // Layout is forced before loading, so View.Frame is current when UpdateFrame reads
                // it.
                View.LayoutSubtreeIfNeeded ();

                // The navigation handle is kept only so UpdateFrame can tell that loading has been
                // started.
                wkLoad = wk_web_view.LoadRequest(NSUrlRequest.FromUrl(NSBundle.MainBundle.GetUrlForResource("editor-wk", "html", "Warehouse").FilePathUrl));
            }
            else
            {
                web_view.WeakPolicyDelegate = this;
                web_view.MainFrame.JavaScriptContext.ExceptionHandler = OnJSException;
                web_view.DrawsBackground = false;
                // The inner scroll view's scrollers are hidden; a missing scroll view is skipped.
                var scroll = web_view.EnumerateSubviews().OfType<NSScrollView>().FirstOrDefault();
                if (scroll is not null)
                {
                    scroll.HasHorizontalScroller = false;
                    scroll.HasVerticalScroller = false;
                }
                web_view.MainFrame.LoadRequest(NSUrlRequest.FromUrl(NSBundle.MainBundle.GetUrlForResource("editor", "html", "Warehouse").FilePathUrl));
            }
        }

        /// <summary>
        /// Setting an equal string does nothing. Otherwise size, theme and language are applied
        /// before the text itself.
        /// </summary>
        public string Text
        {
            get => text;
            set
            {
                if (text == value)
                    return;
                text = value;
                UpdateFrame();
                UpdateTheme();
                UpdateLanguage();
                UpdateText();
            }
        }

        public WarehouseSourceLanguage Language
        {
            get => language;
            set
            {
                language = value;
                UpdateLanguage();
            }
        }

        void UpdateLanguage()
        {
            // The enum name is JSON-serialized, so it reaches the script as a quoted string
            // literal.
            RunJS($"monaco.editor.setModelLanguage(editor.getModel(), {BRADATOJson.SerializeObject(Language.ToString())})");
            RunJS($"editor.getModel().getLanguageIdentifier()");
        }

        void UpdateTheme()
        {
            string theme = "vs";
            // "vs-dark" is chosen only on 10.14 or later with AppleInterfaceStyle set to "Dark";
            // in every other case it is "vs". Appearance is read again on each call.
            if (NSProcessInfo.ProcessInfo.IsOperatingSystemAtLeastVersion(new NSOperatingSystemVersion(10, 14, 0))
                && NSUserDefaults.StandardUserDefaults.StringForKey("AppleInterfaceStyle") == "Dark")
            {
                theme = "vs-dark";
            }
            RunJS($"monaco.editor.setTheme({BRADATOJson.SerializeObject(theme)})");
        }

        void UpdateText()
        {
            // The flag only covers synchronous evaluation. In WK mode the script runs
            // asynchronously and its replies come through the "bradato" handler, which ignores the
            // flag.
            setting_text = true;
            // JSON serialization turns the text into a valid JS string literal, escaping quotes,
            // backslashes and newlines.
            RunJS($"editor.setValue({BRADATOJson.SerializeObject(Text)})");
            setting_text = false;
        }

        /// <summary>
        /// Non-null once the WK page load has been requested; UpdateFrame waits on it.
        /// </summary>
        WKNavigation wkLoad;
        /// <summary>
        /// True only while UpdateText is running; read by DecidePolicyForNavigation.
        /// </summary>
        bool setting_text;

        void UpdateFrame()
        {
            // WK mode waits until loading has started; legacy mode lays out only when the web view
            // needs display.
            if (UseWK)
            {
                if (wkLoad is null)
                    return;
            }
            else
            {
                if (!web_view.NeedsDisplay)
                    return;
            }
            var width = View.Frame.Width;
            var height = View.Frame.Height;
            if (!UseWK)
            {
                // Legacy mode leaves a 30-point margin on each axis, e.g. a 500 by 300 view gives
                // editor.layout({width:470, height:270}).
                width -= 30;
                height -= 30;
            }
            // Invariant culture keeps a dot as the decimal separator, since a comma would break
            // the JS object literal; the if(editor) guard skips pages where editor does not exist
            // yet.
            RunJS($"if(editor) editor.layout({{width:{width.ToString(CultureInfo.InvariantCulture)}, height:{height.ToString(CultureInfo.InvariantCulture)}}})");
        }

        public override void ViewDidLayout()
        {
            base.ViewDidLayout();
            // The editor is re-laid out after every layout pass of the view.
            UpdateFrame();
        }

        /// <summary>
        /// WK evaluation is asynchronous and its failures are only logged from the continuation;
        /// legacy evaluation is synchronous. Results are discarded in both modes.
        /// </summary>
        void RunJS(string js)
        {
            if (UseWK)
            {
                wk_web_view.EvaluateJavaScriptAsync(js).ContinueWith(t =>
                {
                    if (t.Exception is not null)
                        BRADATOLog.Instance.Log(t.Exception);
                });
            }
            else
            {
                web_view.MainFrame.JavaScriptContext.EvaluateScript(js);
            }
        }

        void OnJSException(JSContext context, JSValue value)
        {
        }


        /// <summary>
        /// A weak reference, so the controller does not keep its delegate alive; Delegate returns
        /// null once the target is collected.
        /// </summary>
        WeakReference @delegate;
        WKWebView wk_web_view;

        #region IWKScriptMessageHandler implementation

        /// <summary>
        /// "error" messages are logged together with the current Language. "bradato" messages carry
        /// the full editor text, which is stored in the field rather than through Text, so nothing
        /// is sent back to the page. Other names are ignored.
        /// </summary>
        public void DidReceiveScriptMessage(WKUserContentController userContentController, WKScriptMessage message)
        {
            switch(message.Name) {
                case "error":
                    BRADATOLog.Instance.Log(LogLevel.Error, $"{Language} editor JS error: {message.Body.Description}");
                    break;
                case "bradato":
                    var set_text = message.Body.ToString();
                    text = set_text;
                    Delegate?.OnSourceUpdated(this, set_text);
                    break;
            }
        }

        #endregion

        public IWarehouseSourceEditorDelegate Delegate
        {
            get => @delegate?.Target as IWarehouseSourceEditorDelegate;
            set {
                // The first assignment creates the weak reference, and later assignments retarget
                // that same reference.
                if (@delegate == null)
                    @delegate = new WeakReference(value);
                else
                    @delegate.Target = value;
            }
        }
    }
}
