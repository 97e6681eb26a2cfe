// Stand-in for Apple's AppKit, which no registry here serves: NSColor, NSColorSpace.
// Only the members the Mac front end calls. A colour keeps its RGBA components (0 to 1) and its colour space.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSColor : NSObject
	{
		public NSColor() { }
		public NSColor(IntPtr handle) : base(handle) { }
		protected NSColor(NSObjectFlag t) : base(t) { }
		public NSColor(NSCoder coder) : base(coder) { }

		NSColor(nfloat red, nfloat green, nfloat blue, nfloat alpha, NSColorSpace space)
		{
			RedComponent = red;
			GreenComponent = green;
			BlueComponent = blue;
			AlphaComponent = alpha;
			ColorSpace = space;
		}

		public virtual nfloat RedComponent { get; }
		public virtual nfloat GreenComponent { get; }
		public virtual nfloat BlueComponent { get; }
		public virtual nfloat AlphaComponent { get; } = 1;
		public virtual NSColorSpace ColorSpace { get; } = NSColorSpace.GenericRGBColorSpace;

		public virtual CGColor CGColor => new CGColor(RedComponent, GreenComponent, BlueComponent, AlphaComponent);

		public static NSColor FromRgba(nfloat red, nfloat green, nfloat blue, nfloat alpha) => new NSColor(red, green, blue, alpha, NSColorSpace.GenericRGBColorSpace);
		public static NSColor FromRgba(byte red, byte green, byte blue, byte alpha) => FromRgba(red / 255f, green / 255f, blue / 255f, alpha / 255f);

		/// <summary>
		/// Unlike AppKit, which converts the colour into the new space, this stub keeps the
		/// components unchanged and only records the space.
		/// </summary>
		public virtual NSColor UsingColorSpace(NSColorSpace space) => new NSColor(RedComponent, GreenComponent, BlueComponent, AlphaComponent, space);
		public virtual NSColor ColorWithAlphaComponent(nfloat alpha) => new NSColor(RedComponent, GreenComponent, BlueComponent, alpha, ColorSpace);

		static NSColor Rgb(float red, float green, float blue, float alpha = 1) => FromRgba(red, green, blue, alpha);

		public static NSColor Black => Rgb(0, 0, 0);
		public static NSColor White => Rgb(1, 1, 1);
		public static NSColor Clear => Rgb(0, 0, 0, 0);
		public static NSColor Red => Rgb(1, 0, 0);
		public static NSColor Green => Rgb(0, 1, 0);
		public static NSColor Blue => Rgb(0, 0, 1);
		public static NSColor Cyan => Rgb(0, 1, 1);
		public static NSColor Orange => Rgb(1, 0.5f, 0);
		public static NSColor Purple => Rgb(0.5f, 0, 0.5f);
		public static NSColor Gray => Rgb(0.5f, 0.5f, 0.5f);
		public static NSColor DarkGray => Rgb(1 / 3f, 1 / 3f, 1 / 3f);
		public static NSColor LightGray => Rgb(2 / 3f, 2 / 3f, 2 / 3f);
		/// <summary>
		/// This stub gives fixed RGB values, while AppKit's text, shadow and selected-control
		/// colours are dynamic and follow the current appearance.
		/// </summary>
		public static NSColor Text => Rgb(0, 0, 0);
		public static NSColor Shadow => Rgb(0, 0, 0);
		public static NSColor SelectedControl => Rgb(0.7f, 0.84f, 1);

		public override string ToString() => $"NSColor({RedComponent}, {GreenComponent}, {BlueComponent}, {AlphaComponent})";
	}

	public partial class NSColorSpace : NSObject
	{
		public NSColorSpace() { }
		public NSColorSpace(IntPtr handle) : base(handle) { }
		protected NSColorSpace(NSObjectFlag t) : base(t) { }
		public NSColorSpace(NSCoder coder) : base(coder) { }

		public static NSColorSpace GenericRGBColorSpace { get; } = new NSColorSpace();
	}
}
