using System;
using System.IO;

namespace SolneNia.Util
{
    /// <summary>
    /// IFileWatcher over a FileSystemWatcher that watches the folder and all its subfolders.
    /// </summary>
    public class FileWatcher : IFileWatcher
    {
        FileSystemWatcher fsw;
        Action<FileWatcherChange> onEvent;

        /// <summary>
        /// Events arrive on thread-pool threads, so the callback must not touch UI objects
        /// directly.
        /// </summary>
        public void Watch(string path, Action<FileWatcherChange> fswOnChanged)
        {
            onEvent = fswOnChanged;
            fsw = new FileSystemWatcher(path) { IncludeSubdirectories = true };
            fsw.Changed += OnChanged;
            fsw.Created += OnChanged;
            fsw.Deleted += OnChanged;
            fsw.Renamed += OnChanged;
            fsw.EnableRaisingEvents = true;
        }

        void OnChanged(object sender, FileSystemEventArgs e)
        {
            // OldFullPath is set only for renames and is null for other changes.
            onEvent(new FileWatcherChange()
            {
                ChangeType = e.ChangeType,
                FullPath = e.FullPath,
                OldFullPath = (e as RenamedEventArgs)?.OldFullPath,
                Name = e.Name
            });
        }

        public void Dispose()
        {
            if (fsw != null)
            {
                // Events are stopped before disposing. The null check lets Dispose be called more
                // than once.
                fsw.EnableRaisingEvents = false;
                fsw.Dispose();
                fsw = null;
            }
        }
    }
}
