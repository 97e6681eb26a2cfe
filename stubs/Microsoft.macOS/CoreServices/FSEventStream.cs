// Stand-in for Apple's CoreServices, which no registry here serves: FSEventStream, FSEventStreamCreateFlags, FSEventStreamEventsArgs, FSEventStreamEventFlags.
// Only the members the Mac front end calls.

using Foundation;

namespace CoreServices
{
	public partial class FSEventStream
	{
	}

	[Flags]
	public enum FSEventStreamCreateFlags
	{
		None = 0,
		UseCFTypes = 1,
		NoDefer = 2,
		WatchRoot = 4,
		IgnoreSelf = 8,
		FileEvents = 16,
		UseExtendedData = 64,
	}

	public partial class FSEventStreamEventsArgs : EventArgs
	{
	}

	[Flags]
	public enum FSEventStreamEventFlags
	{
		None = 0,
		ItemCreated = 0x100,
		ItemRemoved = 0x200,
		ItemRenamed = 0x800,
		ItemModified = 0x1000,
	}
}
