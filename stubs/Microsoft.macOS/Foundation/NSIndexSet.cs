// Stand-in for Apple's Foundation, which no registry here serves: NSIndexSet.
// Only the members the Mac front end calls.
using System.Collections;

namespace Foundation
{
	public partial class NSIndexSet : NSObject, IEnumerable<nuint>
	{
		readonly SortedSet<nuint> indexes = new SortedSet<nuint>();

		public NSIndexSet() { }
		public NSIndexSet(IntPtr handle) : base(handle) { }
		protected NSIndexSet(NSObjectFlag t) : base(t) { }
		public NSIndexSet(NSCoder coder) : base(coder) { }

		public NSIndexSet(IEnumerable<nuint> values)
		{
			indexes.UnionWith(values);
		}

		public static NSIndexSet FromIndex(nint index) => new NSIndexSet(new[] { (nuint)index });

		/// <summary>The lowest index, or NSNotFound (nint.MaxValue as nuint) when empty.</summary>
		public nuint FirstIndex => indexes.Count == 0 ? (nuint)nint.MaxValue : indexes.Min;
		public nuint[] ToArray() => indexes.ToArray();

		public IEnumerator<nuint> GetEnumerator() => indexes.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
