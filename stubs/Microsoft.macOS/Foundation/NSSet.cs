// Stand-in for Apple's Foundation, which no registry here serves: NSSet, NSSet<TKey>.
// Only the members the Mac front end calls.
using System.Collections;

namespace Foundation
{
	public partial class NSSet : NSObject, IEnumerable<NSObject>
	{
		// Kept in the order added, each object once (NSIndexPath compares by place).
		readonly List<NSObject> objects = new List<NSObject>();

		public NSSet() { }
		public NSSet(IntPtr handle) : base(handle) { }
		protected NSSet(NSObjectFlag t) : base(t) { }
		public NSSet(NSCoder coder) : base(coder) { }

		public NSSet(params NSObject[] objs)
		{
			foreach (var o in objs ?? new NSObject[0])
			{
				if (o != null && !objects.Contains(o))
					objects.Add(o);
			}
		}

		public nuint Count => (nuint)objects.Count;

		public IEnumerator<NSObject> GetEnumerator() => objects.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public partial class NSSet<TKey> : NSSet where TKey : NSObject
	{
		public NSSet() { }
		public NSSet(IntPtr handle) : base(handle) { }
		protected NSSet(NSObjectFlag t) : base(t) { }
		public NSSet(NSCoder coder) : base(coder) { }
		public NSSet(params TKey[] objs) : base(objs) { }
	}
}
