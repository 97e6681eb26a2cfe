// Stand-in for Apple's Foundation, which no registry here serves: NSFileManager, NSSearchPathDirectory, NSSearchPathDomain.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSFileManager : NSObject
	{
		public NSFileManager() { }
		public NSFileManager(IntPtr handle) : base(handle) { }
		protected NSFileManager(NSObjectFlag t) : base(t) { }
		public NSFileManager(NSCoder coder) : base(coder) { }
	}

	public enum NSSearchPathDirectory
	{
		DocumentDirectory = 9,
		TrashDirectory = 102,
	}

	public enum NSSearchPathDomain
	{
		None = 0,
		User = 1,
	}
}
