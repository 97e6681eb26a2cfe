// Stand-in for Apple's AppKit, which no registry here serves: NSEvent, NSEventType, NSEventModifierMask, NSKey.
// Only the members the Mac front end calls. No events arrive here; KeyEvent and MouseEvent make
// one to hand to a view (as tests do).

using CoreGraphics;
using Foundation;

namespace AppKit
{
	public partial class NSEvent : NSObject
	{
		public NSEvent() { }
		public NSEvent(IntPtr handle) : base(handle) { }
		protected NSEvent(NSObjectFlag t) : base(t) { }
		public NSEvent(NSCoder coder) : base(coder) { }

		public NSEventType Type { get; private set; }

		public CGPoint LocationInWindow { get; private set; }

		public NSEventModifierMask ModifierFlags { get; private set; }

		public double Timestamp { get; private set; }

		public nint ClickCount { get; private set; }

		public ushort KeyCode { get; private set; }

		public string Characters { get; private set; } = string.Empty;

		public string CharactersIgnoringModifiers { get; private set; } = string.Empty;

		public static NSEvent KeyEvent(NSEventType type, CGPoint location, NSEventModifierMask flags, double time, nint wNum, NSGraphicsContext context, string keys, string ukeys, bool isARepeat, ushort code)
		{
			return new NSEvent { Type = type, LocationInWindow = location, ModifierFlags = flags, Timestamp = time, Characters = keys ?? string.Empty, CharactersIgnoringModifiers = ukeys ?? string.Empty, KeyCode = code };
		}

		public static NSEvent MouseEvent(NSEventType type, CGPoint location, NSEventModifierMask flags, double time, nint wNum, NSGraphicsContext context, nint eNum, nint cCount, float pressure)
		{
			return new NSEvent { Type = type, LocationInWindow = location, ModifierFlags = flags, Timestamp = time, ClickCount = cCount };
		}
	}

	public enum NSEventType : ulong
	{
		LeftMouseDown = 1,
		LeftMouseUp = 2,
		RightMouseDown = 3,
		RightMouseUp = 4,
		MouseMoved = 5,
		KeyDown = 10,
		KeyUp = 11,
	}

	[Flags]
	public enum NSEventModifierMask : ulong
	{
		ShiftKeyMask = 1 << 17,
		ControlKeyMask = 1 << 18,
		AlternateKeyMask = 1 << 19,
		CommandKeyMask = 1 << 20,
	}

	/// <summary>Key codes of the keyboard's keys.</summary>
	public enum NSKey : ushort
	{
		Return = 0x24,
		Tab = 0x30,
	}
}
