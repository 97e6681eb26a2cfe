/*
 * Keeps a capped list of recently opened project files in Settings and exposes it newest first,
 * with open and delete commands for each item. The internal collection is ordered oldest first,
 * and Items reverses it. Save writes Items back to Settings, so the stored list is newest first
 * too. Add moves a path to the newest end and drops the oldest entries beyond
 * NumberOfRecentProjects, and each item's delete command routes back through Remove.
 */
using SolneNia.Images;
using SolneNia.Util;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Input;

namespace SolneNia.ViewModels
{
    public class RecentProjectItemViewModel : ViewModelBase
    {
        RecentProjectsViewModel parent;
        string full_path;
        ICommand delete_command = null;
        ICommand open_command = null;
        public ICommand OpenCommand => open_command;
        public RecentProjectItemViewModel(RecentProjectsViewModel parent, string fullPath)
        {
            this.parent = parent;
            this.full_path = fullPath;
            this.delete_command = new GenericUserCommand(()=>
            {
                this.parent.Remove(FullPath);
            });

            this.open_command = new GenericUserCommand(x=>
            {
                // Window is read when the command runs, so a later change to the parent's Window
                // is used.
                this.parent.Window.LoadProject(full_path);
            });
        }
        public ICommand DeleteCommand => delete_command;
        public string FullPath => full_path;
        public string ShortPath => Path.GetFileName(full_path);
    }
    /// <summary>
    /// Keeps the recent project paths in Settings, newest first, and shows them newest first.
    /// </summary>
    public class RecentProjectsViewModel:ViewModelBase
    {
        IWindow window = null;
        public IWindow Window
        {
            get { return window; }
            set
            {
                if (Equals(window, value)) return;
                window = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Window));
            }
        }
        ObservableCollection<RecentProjectItemViewModel> _items;
        public RecentProjectsViewModel(IWindow window)
        {
            Window = window;
            _items = new ObservableCollection<RecentProjectItemViewModel>();
            if (Settings.Default.RecentProjects == null)
                Settings.Default.RecentProjects = new List<string>();
            var items = new List<RecentProjectItemViewModel>();
            foreach (var s in Settings.Default.RecentProjects)
            {   
                // Files that no longer exist are skipped before the limit is applied, so they do
                // not take up places in the list.
                if (File.Exists(s))
                    items.Add(new RecentProjectItemViewModel(this, s));
            }
            // Settings hold the newest first, so Take keeps the newest NumberOfRecentProjects
            // paths; reversed, the collection holds them oldest first, as Add keeps it.
            foreach (var r in items.Take(Settings.Default.NumberOfRecentProjects).Reverse())
                _items.Add(r);
        }

        /// <summary>
        /// Items reverses the collection's order, so it yields newest first.
        /// </summary>
        public IEnumerable<RecentProjectItemViewModel> Items => _items.Reverse();

        public void Add(string path)
        {
            if (!File.Exists(path))
                return;
            // With a limit below one nothing is kept, so the list is cleared and the path is not
            // added.
            if (Settings.Default.NumberOfRecentProjects < 1)
            {
                _items.Clear();
                return;
            }
            // Removing the path first moves an existing entry to the newest end rather than
            // listing it twice.
            Remove(path);
            var deleteCount = System.Math.Min(_items.Count, Settings.Default.NumberOfRecentProjects - 1);
            // Example with a limit of 3 and items a, b, c stored oldest first: deleteCount is 2,
            // the double reverse keeps b and c, and adding d gives b, c, d, which Items shows as
            // d, c, b.
            var saveList = _items.Reverse().Take(deleteCount).Reverse().ToList();
            saveList.Add(new RecentProjectItemViewModel(this, path));
            _items.Clear();
            foreach (var f in saveList)
                _items.Add(f);
            Save();
        }

        public void Remove(string path)
        {
            // Matching is by exact string comparison of the stored full path.
            var item = Items.FirstOrDefault(x => x.FullPath == path);
            if (item != null)
                _items.Remove(item);
            Save();
        }
        public void Save()
        {
            Settings.Default.RecentProjects.Clear();
            Settings.Default.RecentProjects.AddRange(Items.Select(x => x.FullPath).ToArray());
            Settings.Default.Save();
            OnPropertyChanged(nameof(Items));
        }
    }
}
