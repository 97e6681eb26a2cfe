// Stand-in for Apple's Foundation, which no registry here serves: NSSet, NSSet<TKey>.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSSet : NSObject
	{
		public NSSet() { }
		public NSSet(IntPtr handle) : base(handle) { }
		protected NSSet(NSObjectFlag t) : base(t) { }
		public NSSet(NSCoder coder) : base(coder) { }
	}

	public partial class NSSet<TKey> : NSSet
	{
		public NSSet() { }
		public NSSet(IntPtr handle) : base(handle) { }
		protected NSSet(NSObjectFlag t) : base(t) { }
		public NSSet(NSCoder coder) : base(coder) { }
	}
}
