// Stand-in for Apple's CoreFoundation, which no registry here serves: DispatchQueue.
// Only the members the Mac front end calls.

namespace CoreFoundation
{
	public partial class DispatchQueue
	{
	}
}
