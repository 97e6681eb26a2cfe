// Stand-in for Apple's Foundation, which no registry here serves: NSString.
// Only the members the Mac front end calls. It holds a .NET string; two NSStrings with the same
// text are equal (as isEqual: says), so they work as dictionary keys.

namespace Foundation
{
	public partial class NSString : NSObject
	{
		public NSString() : this(string.Empty) { }
		public NSString(IntPtr handle) : base(handle) { Value = string.Empty; }
		protected NSString(NSObjectFlag t) : base(t) { Value = string.Empty; }
		public NSString(NSCoder coder) : base(coder) { Value = string.Empty; }

		public NSString(string str)
		{
			Value = str ?? throw new ArgumentNullException(nameof(str));
		}

		internal string Value { get; }

		public nint Length => Value.Length;

		public override string ToString() => Value;

		public override bool Equals(object obj) => obj is NSString other && other.Value == Value;

		public override int GetHashCode() => Value.GetHashCode();

		public static explicit operator NSString(string str) => str == null ? null : new NSString(str);

		public static implicit operator string(NSString str) => str?.Value;
	}
}
