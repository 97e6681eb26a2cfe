// Stand-in for Apple's Foundation, which no registry here serves: NSFormatter, NSNumberFormatter.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSFormatter : NSObject
	{
		public NSFormatter() { }
		public NSFormatter(IntPtr handle) : base(handle) { }
		protected NSFormatter(NSObjectFlag t) : base(t) { }
		public NSFormatter(NSCoder coder) : base(coder) { }
	}

	public partial class NSNumberFormatter : NSFormatter
	{
		public NSNumberFormatter() { }
		public NSNumberFormatter(IntPtr handle) : base(handle) { }
		protected NSNumberFormatter(NSObjectFlag t) : base(t) { }
		public NSNumberFormatter(NSCoder coder) : base(coder) { }
	}
}
