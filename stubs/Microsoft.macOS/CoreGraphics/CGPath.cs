// Stand-in for Apple's CoreGraphics, which no registry here serves: CGPath, CGPathDrawingMode.
// Only the members the Mac front end calls.

using Foundation;

namespace CoreGraphics
{
	public partial class CGPath
	{
	}

	public enum CGPathDrawingMode
	{
		Fill = 0,
		EOFill = 1,
		Stroke = 2,
		FillStroke = 3,
	}
}
