// Stand-in for Apple's CoreGraphics, which no registry here serves: CGPath, CGPathDrawingMode.
// Only the members the Mac front end calls. A path keeps the rectangle and corner radii it was made from.

using Foundation;

namespace CoreGraphics
{
	public partial class CGPath : IDisposable
	{
		public CGRect BoundingBox { get; private set; }
		public nfloat CornerWidth { get; private set; }
		public nfloat CornerHeight { get; private set; }

		public static CGPath FromRoundedRect(CGRect rectangle, nfloat cornerWidth, nfloat cornerHeight) =>
			new CGPath { BoundingBox = rectangle, CornerWidth = cornerWidth, CornerHeight = cornerHeight };

		public void Dispose() { }
	}

	public enum CGPathDrawingMode
	{
		Fill = 0,
		EOFill = 1,
		Stroke = 2,
		FillStroke = 3,
	}
}
