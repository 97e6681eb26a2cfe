// Stand-in for Apple's JavaScriptCore (no JavaScript runs), which no registry here serves: JSContext, JSContextExceptionHandler, JSValue.
// Only the members the Mac front end calls. A script evaluates to an undefined value and raises nothing.

using Foundation;

namespace JavaScriptCore
{
	public delegate void JSContextExceptionHandler(JSContext context, JSValue exception);

	public partial class JSContext : NSObject
	{
		public JSContext() { }
		public JSContext(IntPtr handle) : base(handle) { }
		protected JSContext(NSObjectFlag t) : base(t) { }
		public JSContext(NSCoder coder) : base(coder) { }

		public virtual JSContextExceptionHandler ExceptionHandler { get; set; }

		/// <summary>Runs nothing: the result is undefined.</summary>
		public virtual JSValue EvaluateScript(string script) => new JSValue { Context = this };
	}

	public partial class JSValue : NSObject
	{
		public JSValue() { }
		public JSValue(IntPtr handle) : base(handle) { }
		protected JSValue(NSObjectFlag t) : base(t) { }
		public JSValue(NSCoder coder) : base(coder) { }

		public virtual JSContext Context { get; internal set; }

		public override string ToString() => "undefined";
	}
}
