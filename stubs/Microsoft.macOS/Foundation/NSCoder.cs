// Stand-in for Apple's Foundation, which no registry here serves: NSCoder, NSKeyedArchiver, NSKeyedUnarchiver.
// Only the members the Mac front end calls. The front end archives objects only to hand them
// from a drag to its drop in the same process: an archive here is the number of the archived
// object in this process's table, and unarchiving gives that object back.

namespace Foundation
{
	public partial class NSCoder : NSObject
	{
		public NSCoder() { }
		public NSCoder(IntPtr handle) : base(handle) { }
		protected NSCoder(NSObjectFlag t) : base(t) { }
		public NSCoder(NSCoder coder) : base(coder) { }

		internal static readonly Dictionary<long, NSObject> archived = new Dictionary<long, NSObject>();
		internal static readonly byte[] magic = { (byte)'a', (byte)'r', (byte)'c', (byte)'h' };
	}

	public partial class NSKeyedArchiver : NSCoder
	{
		public NSKeyedArchiver() { }
		public NSKeyedArchiver(IntPtr handle) : base(handle) { }
		protected NSKeyedArchiver(NSObjectFlag t) : base(t) { }
		public NSKeyedArchiver(NSCoder coder) : base(coder) { }

		public static NSData ArchivedDataWithRootObject(NSObject root)
		{
			long number;
			lock (archived)
			{
				number = archived.Count + 1;
				archived[number] = root;
			}
			return NSData.FromArray(magic.Concat(BitConverter.GetBytes(number)).ToArray());
		}
	}

	public partial class NSKeyedUnarchiver : NSCoder
	{
		public NSKeyedUnarchiver() { }
		public NSKeyedUnarchiver(IntPtr handle) : base(handle) { }
		protected NSKeyedUnarchiver(NSObjectFlag t) : base(t) { }
		public NSKeyedUnarchiver(NSCoder coder) : base(coder) { }

		/// <summary>The archived object, or null when the data is no archive of this process.</summary>
		public static NSObject UnarchiveObject(NSData data)
		{
			var bytes = data?.ToArray();
			if (bytes == null || bytes.Length != magic.Length + 8 || !bytes.Take(magic.Length).SequenceEqual(magic))
				return null;
			lock (archived)
				return archived.TryGetValue(BitConverter.ToInt64(bytes, magic.Length), out var root) ? root : null;
		}
	}
}
