// Stand-in for Apple's Foundation, which no registry here serves: NSSortDescriptor.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSSortDescriptor : NSObject
	{
		public NSSortDescriptor() { }
		public NSSortDescriptor(IntPtr handle) : base(handle) { }
		protected NSSortDescriptor(NSObjectFlag t) : base(t) { }
		public NSSortDescriptor(NSCoder coder) : base(coder) { }

		public NSSortDescriptor(string key, bool ascending)
		{
			Key = key;
			Ascending = ascending;
		}

		public string Key { get; private set; }
		public bool Ascending { get; private set; }
	}
}
