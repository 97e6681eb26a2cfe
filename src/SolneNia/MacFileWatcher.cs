/*
 * Watches a directory tree, plus the current user's Trash folder, through an FSEvents stream and
 * turns each batch of raw events into FileWatcherChange callbacks. Watch stores the callback, then
 * builds and starts the stream on the main dispatch queue. Fs_Events classifies every event in a
 * batch as a rename, change, delete or create before calling that callback. Dispose stops the
 * stream and detaches the handler, and does nothing until Watch has created the stream.
 */
using System;
using System.IO;
using AppKit;
using CoreServices;
using Foundation;
using SolneNia.Util;

namespace SolneNia
{
    public class MacFileWatcher : IFileWatcher
    {
        /// <summary>
        /// Callback set by Watch; every classified event from Fs_Events goes through it.
        /// </summary>
        Action<FileWatcherChange> onEvent;

        /// <summary>
        /// Native event stream, null until Watch runs.
        /// </summary>
        FSEventStream fs;

        public MacFileWatcher ()
        {
        }

        public void Dispose()
        {
            if (fs != null)
            {
                // Stop comes first so the stream halts delivery before its handler and native
                // resources go away.
                fs.Stop();
                fs.Events -= Fs_Events;
                fs.Dispose();
            }
        }

        public void Watch(string path, Action<FileWatcherChange> fswOnChanged)
        {
            onEvent = fswOnChanged;

            // The user's Trash folder is a second watched root, so an item moved to the Trash can
            // be reported with both its old and its new path.
            var ms = NSFileManager.DefaultManager.GetUrl(NSSearchPathDirectory.TrashDirectory, NSSearchPathDomain.User, null, false, out var error);

            // NoDefer with zero latency delivers events as soon as they occur, FileEvents reports
            // individual files rather than whole directories, and WatchRoot also reports when a
            // watched root itself is moved or deleted.
            fs = new FSEventStream(new FSEventStreamCreateOptions
            {
                PathsToWatch = new[] { path, ms.Path },
                Flags = FSEventStreamCreateFlags.NoDefer | FSEventStreamCreateFlags.WatchRoot | FSEventStreamCreateFlags.FileEvents | FSEventStreamCreateFlags.UseExtendedData,
                Latency = TimeSpan.FromMilliseconds(0)
            });

            // Callbacks run on the main queue, so onEvent is invoked on the UI thread.
            fs.SetDispatchQueue(CoreFoundation.DispatchQueue.MainQueue);

            fs.Events += Fs_Events;

            fs.Start();
        }

        void Fs_Events(object sender, FSEventStreamEventsArgs args)
        {
            // A renamed-flag event is held until the next one: two in a row become a rename from
            // the first path to the second (FSEvents flags both halves of a rename so).
            var lst = args.Events;
            FileWatcherChange rename = null;
            // Example: a batch of [renamed a, renamed b, created c] yields Renamed a to b, then
            // Created c; [renamed a, removed d] yields Changed a, then Deleted d.
            foreach (var item in lst)
            {
                if (item.Flags.HasFlag(FSEventStreamEventFlags.ItemRenamed))
                {
                    if (rename == null)
                    {
                        rename = new FileWatcherChange()
                        {
                            ChangeType = WatcherChangeTypes.Renamed,
                            OldFullPath = item.Path
                        };

                        continue;
                    }

                    rename.FullPath = item.Path;
                    onEvent(rename);
                    rename = null;
                }
                else
                {
                    // A held rename with no partner is reported as a change to its own path
                    // before this event is handled.
                    if (rename != null)
                    {
                        rename.FullPath = rename.OldFullPath;
                        rename.ChangeType = WatcherChangeTypes.Changed;
                        onEvent(rename);
                        rename = null;
                    }

                    // Removed is tested before Created, so an event carrying both flags is
                    // reported as a deletion; an event with neither flag produces no callback.
                    if (item.Flags.HasFlag(FSEventStreamEventFlags.ItemRemoved))
                    {
                        onEvent(new FileWatcherChange()
                        {
                            ChangeType = WatcherChangeTypes.Deleted,
                            FullPath = item.Path,
                            Name = Path.GetFileName(item.Path)
                        });
                    }
                    else if (item.Flags.HasFlag(FSEventStreamEventFlags.ItemCreated))
                    {
                        onEvent(new FileWatcherChange()
                        {
                            ChangeType = WatcherChangeTypes.Created,
                            FullPath = item.Path,
                            Name = Path.GetFileName(item.Path)
                        });
                    }
                }
            }

            // A rename left over at the end of the batch is flushed the same way, since pairing
            // never spans batches.
            if (rename != null)
            {
                rename.FullPath = rename.OldFullPath;
                rename.ChangeType = WatcherChangeTypes.Changed;
                onEvent(rename);
                rename = null;
            }
        }
    }
}
