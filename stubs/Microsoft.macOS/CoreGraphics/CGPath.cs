// Stand-in for Apple's CoreGraphics, which no registry here serves: CGPath, CGPathDrawingMode.
// Only the members the Mac front end calls. A path keeps the bounds of the rounded rectangle it was made from.

using Foundation;

namespace CoreGraphics
{
	public partial class CGPath : IDisposable
	{
		public CGRect BoundingBox { get; private set; }

		public static CGPath FromRoundedRect(CGRect rectangle, nfloat cornerWidth, nfloat cornerHeight) => new CGPath { BoundingBox = rectangle };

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
