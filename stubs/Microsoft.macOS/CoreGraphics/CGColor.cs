// Stand-in for Apple's CoreGraphics, which no registry here serves: CGColor, CGColorSpace.
// Only the members the Mac front end calls. A colour keeps its RGBA components (0 to 1).

using Foundation;

namespace CoreGraphics
{
	public partial class CGColor : IDisposable
	{
		public CGColor(nfloat red, nfloat green, nfloat blue, nfloat alpha)
		{
			Red = red;
			Green = green;
			Blue = blue;
			Alpha = alpha;
		}

		public nfloat Red { get; }
		public nfloat Green { get; }
		public nfloat Blue { get; }
		public nfloat Alpha { get; }

		internal System.Drawing.Color ToDrawing()
		{
			static int Byte(nfloat v) => (int)Math.Round(Math.Clamp((double)v, 0, 1) * 255);
			return System.Drawing.Color.FromArgb(Byte(Alpha), Byte(Red), Byte(Green), Byte(Blue));
		}

		public void Dispose() { }
	}

	public partial class CGColorSpace : IDisposable
	{
		CGColorSpace(int components)
		{
			Components = components;
		}

		public nint Components { get; }

		public static CGColorSpace CreateDeviceRGB() => new CGColorSpace(3);
		public static CGColorSpace CreateGenericGray() => new CGColorSpace(1);

		public void Dispose() { }
	}
}
