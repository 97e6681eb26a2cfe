using System.IO;

namespace SolneNia.Util
{
    /// <summary>
    /// One change seen by an IFileWatcher; OldFullPath is set for renames only.
    /// </summary>
    public class FileWatcherChange
    {
        public WatcherChangeTypes ChangeType { get; set; }
        public string FullPath { get; set; }
        public string OldFullPath { get; set; }
        public string Name { get; set; }
    }
}
