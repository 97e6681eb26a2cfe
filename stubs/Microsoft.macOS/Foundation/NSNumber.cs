// Stand-in for Apple's Foundation, which no registry here serves: NSValue, NSNumber.
// Only the members the Mac front end calls. An NSNumber holds a .NET number or bool.

using System.Globalization;

namespace Foundation
{
	public partial class NSValue : NSObject
	{
		public NSValue() { }
		public NSValue(IntPtr handle) : base(handle) { }
		protected NSValue(NSObjectFlag t) : base(t) { }
		public NSValue(NSCoder coder) : base(coder) { }
	}

	public partial class NSNumber : NSValue
	{
		public NSNumber() { }
		public NSNumber(IntPtr handle) : base(handle) { }
		protected NSNumber(NSObjectFlag t) : base(t) { }
		public NSNumber(NSCoder coder) : base(coder) { }

		public NSNumber(int value) { this.value = value; }
		public NSNumber(long value) { this.value = value; }
		public NSNumber(uint value) { this.value = value; }
		public NSNumber(ulong value) { this.value = value; }
		public NSNumber(float value) { this.value = value; }
		public NSNumber(double value) { this.value = value; }
		public NSNumber(bool value) { this.value = value; }

		readonly IConvertible value = 0;

		public static NSNumber FromInt32(int value) => new NSNumber(value);
		public static NSNumber FromInt64(long value) => new NSNumber(value);
		public static NSNumber FromFloat(float value) => new NSNumber(value);
		public static NSNumber FromDouble(double value) => new NSNumber(value);
		public static NSNumber FromBoolean(bool value) => new NSNumber(value);
		public static NSNumber FromNInt(nint value) => new NSNumber((long)value);

		/// <summary>
		/// Floats and doubles are rounded here (2.7 gives 3) and out-of-range values throw, unlike
		/// Foundation, which truncates (2.7 gives 2).
		/// </summary>
		public int Int32Value => value.ToInt32(CultureInfo.InvariantCulture);
		public uint UInt32Value => value.ToUInt32(CultureInfo.InvariantCulture);
		public long Int64Value => value.ToInt64(CultureInfo.InvariantCulture);
		public nint NIntValue => (nint)Int64Value;
		public float FloatValue => value.ToSingle(CultureInfo.InvariantCulture);
		public double DoubleValue => value.ToDouble(CultureInfo.InvariantCulture);
		public bool BoolValue => value.ToBoolean(CultureInfo.InvariantCulture);
		/// <summary>
		/// A bool gives "True" or "False" here, where Foundation gives "1" or "0".
		/// </summary>
		public string StringValue => value.ToString(CultureInfo.InvariantCulture);

		public override string ToString() => StringValue;

		public override bool Equals(object obj) => obj is NSNumber other && other.DoubleValue == DoubleValue;

		public override int GetHashCode() => DoubleValue.GetHashCode();

		public static implicit operator NSNumber(int value) => new NSNumber(value);
		public static implicit operator NSNumber(float value) => new NSNumber(value);
		public static implicit operator NSNumber(double value) => new NSNumber(value);
		public static implicit operator NSNumber(bool value) => new NSNumber(value);
	}
}
