// Stand-in for Apple's AppKit, which no registry here serves: NSStringAttributes, NSStringAttributeKey, NSTextAlignment.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	/// <summary>Typed access to a dictionary of text attributes.</summary>
	public partial class NSStringAttributes : NSObject
	{
		public NSStringAttributes() { }
		public NSStringAttributes(IntPtr handle) : base(handle) { }
		protected NSStringAttributes(NSObjectFlag t) : base(t) { }
		public NSStringAttributes(NSCoder coder) : base(coder) { }

		public NSDictionary Dictionary { get; } = new NSMutableDictionary();

		public NSColor ForegroundColor
		{
			get => Dictionary.ObjectForKey(NSStringAttributeKey.ForegroundColor) as NSColor;
			set => ((NSMutableDictionary)Dictionary)[NSStringAttributeKey.ForegroundColor] = value;
		}
	}

	public static class NSStringAttributeKey
	{
		public static NSString ForegroundColor { get; } = new NSString("NSColor");
		public static NSString Link { get; } = new NSString("NSLink");
		public static NSString UnderlineStyle { get; } = new NSString("NSUnderline");
	}

	public enum NSTextAlignment
	{
		Left = 0,
		Right = 1,
		Center = 2,
		Justified = 3,
		Natural = 4,
	}
}
