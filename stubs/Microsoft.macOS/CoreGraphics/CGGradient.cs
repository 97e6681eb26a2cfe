// Stand-in for Apple's CoreGraphics, which no registry here serves: CGGradient, CGGradientDrawingOptions.
// Only the members the Mac front end calls. Gradients shade nothing here (no view draws).

using Foundation;

namespace CoreGraphics
{
	public partial class CGGradient : IDisposable
	{
		public CGGradient(CGColorSpace colorspace, CGColor[] colors, nfloat[] locations)
		{
		}

		public void Dispose() { }
	}

	public enum CGGradientDrawingOptions
	{
		None = 0,
		DrawsBeforeStartLocation = 1,
		DrawsAfterEndLocation = 2,
	}
}
