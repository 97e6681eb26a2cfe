// Stand-in for Apple's Foundation, which no registry here serves: NSIndexPath.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSIndexPath : NSObject
	{
		public NSIndexPath() { }
		public NSIndexPath(IntPtr handle) : base(handle) { }
		protected NSIndexPath(NSObjectFlag t) : base(t) { }
		public NSIndexPath(NSCoder coder) : base(coder) { }

		public static NSIndexPath FromItemSection(nint item, nint section) => new NSIndexPath { Item = item, Section = section };

		public nint Item { get; private set; }
		public nint Section { get; private set; }

		// Two paths to the same place are equal (isEqual:), so sets of them hold each place once.
		public override bool Equals(object obj) => obj is NSIndexPath other && other.Item == Item && other.Section == Section;
		public override int GetHashCode() => HashCode.Combine(Item, Section);
	}
}
