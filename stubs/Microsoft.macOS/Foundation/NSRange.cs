// Stand-in for Apple's Foundation, which no registry here serves: NSRange.
// Only the members the Mac front end calls.

namespace Foundation
{
	public struct NSRange
	{
		public NSRange(nint start, nint len)
		{
			Location = start;
			Length = len;
		}

		public nint Location;
		public nint Length;
	}
}
