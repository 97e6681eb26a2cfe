/*
 * Mirrors one directory on disk as a tree node and builds the whole subtree in the constructor.
 * Each subdirectory becomes a nested ModFolderViewModel, created recursively. Each .package file
 * is opened as a DBPFPackage and wrapped as a merged or plain package view model, depending on
 * IsMerged. The unfiltered child list backs Descendants, Packages and Folders, while Children
 * applies the manager's current Filter each time it is enumerated. Add and Remove change the list
 * without raising Children, so callers follow them with Refresh.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.Util;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace SolneNia.ViewModels.MyCC
{
    public class ModFolderViewModel : ViewModelBase, ICCTreeNode
    {
        private ICCTreeNode _parent;
        private ModManagerViewModel manager;
        private string _path;

        private ObservableCollection<ICCTreeNode> child_nodes;

        public ICCTreeNode Parent
        {
            get { return _parent; }
            private set
            {
                if (Equals(_parent, value))
                {
                    return;
                }

                _parent = value;
                IsChanged = true;
                OnPropertyChanged("Parent");
            }
        }

        public ModManagerViewModel Root => manager;

        public void Refresh()
        {
            // Children is a fresh query over child_nodes, so raising this change is what makes
            // bindings re-read it after Add, Remove or a filter change.
            OnPropertyChanged("Children");
        }

        public string Path
        {
            get { return _path; }
            set
            {
                if (string.Equals(_path, value, StringComparison.Ordinal))
                {
                    return;
                }

                _path = value;
                IsChanged = true;
                OnPropertyChanged("Path");
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Yields all nodes below this folder at any depth, ignoring the current filter.
        /// </summary>
        public IEnumerable<ICCTreeNode> Descendants
        {
            get
            {
                foreach(var n in child_nodes)
                {
                    yield return n;
                    foreach(var c in n.Descendants)
                    {
                        yield return c;
                    }
                }
            }
        }


        public string Name
        {
            get
            {
                // Takes the last path segment, e.g. a Path of C:\Mods\Hair gives Hair.
                return System.IO.Path.GetFileName(Path);
            }
        }

        public IEnumerable<ModPackageViewModel> Packages
        {
            get
            {
                return child_nodes.Where(x => x is ModPackageViewModel).Cast<ModPackageViewModel>();
            }
        }

        public IEnumerable<ModFolderViewModel> Folders
        {
            get
            {
                return child_nodes.Where(x => x is ModFolderViewModel).Cast<ModFolderViewModel>();
            }
        }

        public IResourceProvider GlobalSource
        {
            get
            {
                return manager.GlobalSource;
            }
        }

        public void Add(ICCTreeNode child)
        {
            child_nodes.Add(child);
        }

        public void Remove(ICCTreeNode child)
        {
            var pack = child as ModPackageViewModel;
            // Only package nodes, plain or merged, have their path removed from the manager's
            // global source; a folder is just taken out of the list.
            if(pack != null || child is ModMergedPackageViewModel)
            {
                manager.GlobalSource.RemovePath(child.Path);
            }
            child_nodes.Remove(child);
        }

        public IEnumerable<ICCTreeNode> Children
        {
            get
            {
                // The query is deferred, so the filter is read when the result is enumerated, not
                // when this getter runs.
                var result = child_nodes.AsQueryable();

                // Case-insensitive substring match; a node stays visible if its own name or any
                // name below it matches.
                if (!string.IsNullOrEmpty(manager.Filter))
                {
                    result = result.Where(x => x.Name.ToLower().Contains(manager.Filter.ToLower()) || x.Descendants.Any(y => y.Name.ToLower().Contains(manager.Filter.ToLower())));
                }

                return result;
                   
           }
        }

        public ModFolderViewModel(string path, ICCTreeNode parent, ModManagerViewModel manager)
        {
            // Parent and Path go through their setters before manager is assigned; neither setter
            // reads the manager.
            Parent = parent;
            Path = path;
            this.manager = manager;

            child_nodes = new ObservableCollection<ICCTreeNode>();

            // Load the directories
            var directories = Directory.GetDirectories(Path);
            // A failure building one subfolder is logged and skipped, so the rest of the tree
            // still loads; a failure listing this folder itself escapes the constructor.
            foreach(string dir in directories)
            {
                try
                {
                    // Folders named __MACOSX are skipped.
                    if (System.IO.Path.GetFileName(dir) == "__MACOSX")
                        continue;

                    var folder = new ModFolderViewModel(dir, this, this.manager);
                    child_nodes.Add(folder);
                }
                catch (Exception e)
                {
                    BRADATOLog.Instance.Log(e);
                }
            }

            // Load the files
            var files = Directory.GetFiles(Path, "*.package");
            foreach (string file in files)
            {
                try
                {
                    FileUtil.WaitFile(file); // Files could be copy pasted in (this is slow tho)

                    var dp = new DBPFPackage(file, true);

                    ICCTreeNode pack = null;
                    // IsMerged picks the view model type; both kinds are ICCTreeNode, so they sit
                    // in the same list.
                    pack = dp.IsMerged ? new ModMergedPackageViewModel(dp, this, this.manager) : new ModPackageViewModel(dp, this, this.manager);
                    child_nodes.Add(pack);
                }
                catch(Exception e)
                {
                    // A package that fails to load is reported through the window, wrapped in
                    // PackageLoadException with its file name, and left out of the tree; loading
                    // continues with the next file.
                    Window.ShowException(new PackageLoadException(file, e));
                }
            }
        }

        public IWindow Window => manager.Window;
    }
}
