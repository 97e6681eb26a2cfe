// Stand-in for Apple's Foundation, which no registry here serves: NSUrlUtilities_NSString.
// Only the members the Mac front end calls.

namespace Foundation
{
	public static class NSUrlUtilities_NSString
	{
		/// <summary>The text with its percent escapes (%20, ...) decoded.</summary>
		public static string CreateStringByRemovingPercentEncoding(this NSString self)
		{
			return Uri.UnescapeDataString(self.Value);
		}
	}
}
