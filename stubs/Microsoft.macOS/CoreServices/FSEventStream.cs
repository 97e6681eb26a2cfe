// Stand-in for Apple's CoreServices, which no registry here serves: FSEventStream, FSEventStreamCreateOptions, FSEventStreamCreateFlags, FSEvent, FSEventStreamEventsArgs, FSEventStreamEventFlags.
// Only the members the Mac front end calls. The stream hands its work on to FileSystemWatcher: each
// change under a watched folder (its subfolders too) becomes an event with FSEvents' flags; a rename
// comes as one batch of two ItemRenamed events, the old path and the new one.

using Foundation;
using CoreFoundation;

namespace CoreServices
{
	public class FSEventStreamCreateOptions
	{
		public IReadOnlyList<string> PathsToWatch { get; set; }
		public FSEventStreamCreateFlags Flags { get; set; }
		public TimeSpan Latency { get; set; }
	}

	public struct FSEvent
	{
		public ulong Id { get; set; }
		public string Path { get; set; }
		public FSEventStreamEventFlags Flags { get; set; }
	}

	public partial class FSEventStream : IDisposable
	{
		readonly List<FileSystemWatcher> watchers = new List<FileSystemWatcher>();
		readonly FSEventStreamCreateOptions options;
		DispatchQueue queue;
		long lastId;

		public FSEventStream(FSEventStreamCreateOptions options)
		{
			this.options = options;
		}

		public event EventHandler<FSEventStreamEventsArgs> Events;

		/// <summary>Events then go to the main thread's queue (the only queue the callers name).</summary>
		public void SetDispatchQueue(DispatchQueue queue) => this.queue = queue;

		/// <summary>Starts watching each folder that exists (a path may be a file: URL).</summary>
		public bool Start()
		{
			foreach (var item in options.PathsToWatch ?? Array.Empty<string>())
			{
				var path = Uri.TryCreate(item, UriKind.Absolute, out var uri) && uri.IsFile ? uri.LocalPath : item;
				if (!Directory.Exists(path))
					continue;
				var watcher = new FileSystemWatcher(path) { IncludeSubdirectories = true };
				watcher.Created += (s, e) => Raise((e.FullPath, FSEventStreamEventFlags.ItemCreated));
				watcher.Deleted += (s, e) => Raise((e.FullPath, FSEventStreamEventFlags.ItemRemoved));
				watcher.Changed += (s, e) => Raise((e.FullPath, FSEventStreamEventFlags.ItemModified));
				watcher.Renamed += (s, e) => Raise((e.OldFullPath, FSEventStreamEventFlags.ItemRenamed), (e.FullPath, FSEventStreamEventFlags.ItemRenamed));
				watcher.EnableRaisingEvents = true;
				watchers.Add(watcher);
			}
			return watchers.Count > 0;
		}

		public void Stop()
		{
			foreach (var watcher in watchers)
				watcher.Dispose();
			watchers.Clear();
		}

		void Raise(params (string Path, FSEventStreamEventFlags Flags)[] changes)
		{
			var args = new FSEventStreamEventsArgs(changes.Select(c => new FSEvent { Id = (ulong)Interlocked.Increment(ref lastId), Path = c.Path, Flags = c.Flags }).ToArray());
			if (queue != null)
				MainThread.Post(() => Events?.Invoke(this, args));
			else
				Events?.Invoke(this, args);
		}

		public void Dispose() => Stop();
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
		public FSEventStreamEventsArgs(FSEvent[] events)
		{
			Events = events;
		}

		public FSEvent[] Events { get; }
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
