// Stand-in for Apple's MobileCoreServices, which no registry here serves: UTType.
// Only the members the Mac front end calls: the uniform type identifiers as strings.

using Foundation;

namespace MobileCoreServices
{
	public static class UTType
	{
		public const string PNG = "public.png";
		public const string FileURL = "public.file-url";
	}
}
