// Stand-in for the Objective-C runtime of the .NET macOS bindings, which no registry here serves: Class, Selector.
// Only the members the Mac front end calls.

namespace ObjCRuntime
{
	public partial class Class
	{
	}

	public partial class Selector
	{
	}
}
