// Stand-in for Apple's CoreGraphics, which no registry here serves: CGGradient, CGGradientDrawingOptions.
// Only the members the Mac front end calls.

using Foundation;

namespace CoreGraphics
{
	public partial class CGGradient
	{
	}

	public enum CGGradientDrawingOptions
	{
		None = 0,
		DrawsBeforeStartLocation = 1,
		DrawsAfterEndLocation = 2,
	}
}
