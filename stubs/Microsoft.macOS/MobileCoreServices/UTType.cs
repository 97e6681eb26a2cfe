// Stand-in for Apple's MobileCoreServices, which no registry here serves: UTType.
// Only the members the Mac front end calls.

using Foundation;

namespace MobileCoreServices
{
	public static class UTType
	{
	}
}
