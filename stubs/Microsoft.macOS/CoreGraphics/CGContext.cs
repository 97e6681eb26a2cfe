// Stand-in for Apple's CoreGraphics, which no registry here serves: CGContext, CGBitmapContext, CGBlendMode, CGInterpolationQuality.
// Only the members the Mac front end calls.

using Foundation;

namespace CoreGraphics
{
	public partial class CGContext
	{
	}

	public partial class CGBitmapContext : CGContext
	{
	}

	public enum CGBlendMode
	{
		Normal = 0,
		Multiply = 1,
	}

	public enum CGInterpolationQuality
	{
		Default = 0,
		None = 1,
		Low = 2,
		High = 3,
		Medium = 4,
	}
}
