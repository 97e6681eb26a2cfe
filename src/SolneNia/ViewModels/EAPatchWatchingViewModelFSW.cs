/*
 * Watches the game folder for changes to paths containing .eapatch and raises patching started or
 * stopped events in response. Setting GamePath to an existing directory creates a
 * FileSystemWatcher over it and its subdirectories, and setting a missing path removes the
 * watcher. The Watcher setter moves the four file event subscriptions from the old watcher to the
 * new one. Dispose clears the watcher so no handler stays attached.
 */
using System;
using System.IO;
using Autofac.Core;

namespace SolneNia.ViewModels
{
    public class EAPatchWatchingViewModelFSW : EAPatchWatchingViewModel
    {
        FileSystemWatcher fsw = null;
        public FileSystemWatcher Watcher
        {
            get { return fsw; }
            set
            {
                if (fsw == value) return;
                // Detaching and disabling the old watcher first stops it from calling
                // UpdatePatching after it has been replaced.
                if (fsw is not null)
                {
                    fsw.Changed -= UpdatePatching;
                    fsw.Created -= UpdatePatching;
                    fsw.Deleted -= UpdatePatching;
                    fsw.Renamed -= UpdatePatching;
                    fsw.EnableRaisingEvents = false;
                }
                fsw = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Watcher));
                if (fsw is not null)
                {
                    fsw.Changed += UpdatePatching;
                    fsw.Created += UpdatePatching;
                    fsw.Deleted += UpdatePatching;
                    fsw.Renamed += UpdatePatching;
                    fsw.EnableRaisingEvents = true;
                    fsw.IncludeSubdirectories = true;
                }
                
            }
        }

        public override string GamePath
        {
            get { return base.GamePath; }
            set
            {
                if (value != GamePath)
                {
                    base.GamePath = value;
                    if (Directory.Exists(value))
                    {
                        // A new watcher is made only when none exists or the current one watches
                        // another folder.
                        if (Watcher == null || Watcher.Path != value)
                            Watcher = new(value);
                    }
                    else
                        Watcher = null;
                }
                IsChanged = true;
            }
        }

        public void UpdatePatching(object sender, FileSystemEventArgs e)
        {
            // Lowering the path makes the match case-insensitive, so a file such as X.EAPATCH
            // counts too.
            if (!e.FullPath.ToLower().Contains(".eapatch")) return;
            if (Patching)
                OnPatchingStarted();
            else
                OnPatchingStopped();
            OnPropertyChanged(nameof(PatchFiles));
        }

        public override void Dispose()
        {
            base.Dispose();
            Watcher = null;
        }
    }
}
