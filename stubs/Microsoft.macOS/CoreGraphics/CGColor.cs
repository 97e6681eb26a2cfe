// Stand-in for Apple's CoreGraphics, which no registry here serves: CGColor, CGColorSpace.
// Only the members the Mac front end calls.

using Foundation;

namespace CoreGraphics
{
	public partial class CGColor
	{
	}

	public partial class CGColorSpace
	{
	}
}
