// Stand-in for Apple's CoreGraphics, which no registry here serves: CGImage, CGImageAlphaInfo.
// Only the members the Mac front end calls.

using Foundation;

namespace CoreGraphics
{
	public partial class CGImage
	{
	}

	public enum CGImageAlphaInfo
	{
		None = 0,
		PremultipliedLast = 1,
		PremultipliedFirst = 2,
		Last = 3,
		First = 4,
		NoneSkipLast = 5,
		NoneSkipFirst = 6,
	}
}
