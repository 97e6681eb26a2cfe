// Stand-in for Apple's JavaScriptCore (no JavaScript runs), which no registry here serves: JSContext, JSValue.
// Only the members the Mac front end calls.

using Foundation;

namespace JavaScriptCore
{
	public partial class JSContext : NSObject
	{
		public JSContext() { }
		public JSContext(IntPtr handle) : base(handle) { }
		protected JSContext(NSObjectFlag t) : base(t) { }
		public JSContext(NSCoder coder) : base(coder) { }
	}

	public partial class JSValue : NSObject
	{
		public JSValue() { }
		public JSValue(IntPtr handle) : base(handle) { }
		protected JSValue(NSObjectFlag t) : base(t) { }
		public JSValue(NSCoder coder) : base(coder) { }
	}
}
