// Stand-in for Apple's Foundation, which no registry here serves: NSFormatter, NSNumberFormatter.
// Only the members the Mac front end calls.

using System.Globalization;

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

		public bool UsesSignificantDigits { get; set; }

		public nuint MaximumSignificantDigits { get; set; } = 6;

		/// <summary>The number's text: with at most MaximumSignificantDigits digits when UsesSignificantDigits is on.</summary>
		public string StringFromNumber(NSNumber number)
		{
			if (number == null)
				return null;
			return UsesSignificantDigits
				? number.DoubleValue.ToString("G" + MaximumSignificantDigits, CultureInfo.InvariantCulture)
				: number.StringValue;
		}

		public NSNumber NumberFromString(string text)
		{
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? new NSNumber(value) : null;
		}
	}
}
