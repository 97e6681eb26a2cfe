// Stand-in for Apple's CoreGraphics, which no registry here serves: CGGradient, CGGradientDrawingOptions.
// Only the members the Mac front end calls. A gradient keeps its colours and their locations.

using Foundation;

namespace CoreGraphics
{
	public partial class CGGradient : IDisposable
	{
		public CGGradient(CGColorSpace colorspace, CGColor[] colors, nfloat[] locations)
		{
			Colors = colors;
			Locations = locations;
		}

		public CGColor[] Colors { get; }
		public nfloat[] Locations { get; }

		public void Dispose() { }
	}

	public enum CGGradientDrawingOptions
	{
		None = 0,
		DrawsBeforeStartLocation = 1,
		DrawsAfterEndLocation = 2,
	}
}
