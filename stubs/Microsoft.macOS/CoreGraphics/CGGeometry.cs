// Stand-in for Apple's CoreGraphics, which no registry here serves: CGRect, CGSize, CGPoint.
// Only the members the Mac front end calls.

using Foundation;

namespace CoreGraphics
{
	public struct CGRect
	{
	}

	public struct CGSize
	{
	}

	public struct CGPoint
	{
	}
}
