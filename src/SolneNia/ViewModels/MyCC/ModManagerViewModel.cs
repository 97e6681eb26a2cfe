/*
 * Owns the MyCC mod tree: it builds the root folder from a directory, keeps a composite resource
 * provider that starts with the given global source, and watches the root directory for changes.
 * Watcher events are handed to the window through BeginInvoke. There, created, deleted and renamed
 * entries are patched into the existing tree instead of rebuilding it, and LastFileChanged records
 * the affected path. Selection, the name filter and the top-level Children list live here, and
 * folder nodes read Filter, GlobalSource and Window back from this object.
 */
using SolneNia.Data;
using SolneNia.Shared.ViewModels.Batch;
using SolneNia.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.ViewModels.MyCC
{
    public class ModManagerViewModel : ViewModelBase, IDisposable
    {
        private ICCTreeNode _selectedItem;
        private ModFolderViewModel _rootFolder;
        private CompositeResourceProvider _globalSource;
        private IWindow window;
        private IFileWatcher fsw;
        private string _filter;
        private string lastFileChanged;

        public MyCCFolderMenu FolderMenu { get; } = new MyCCFolderMenu();

        public ModFolderViewModel RootFolder
        {
            get { return _rootFolder; }
            set
            {
                if (Equals(_rootFolder, value))
                {
                    return;
                }

                _rootFolder = value;
                IsChanged = true;
                // Children and Name are both read from the root folder, so they are raised along
                // with it.
                OnPropertyChanged("Children");
                OnPropertyChanged("Name");
                OnPropertyChanged("RootFolder");
            }
        }

        public CompositeResourceProvider GlobalSource
        {
            get { return _globalSource; }
            set
            {
                if (Equals(_globalSource, value))
                {
                    return;
                }

                _globalSource = value;
                IsChanged = true;
                OnPropertyChanged("GlobalSource");
            }
        }

        public ModManagerViewModel(IResourceProvider global, string path, IWindow window = null)
        {
            // GlobalSource and window are set before the tree is built because folder construction
            // reads the manager's Window when a package fails to load.
            GlobalSource = new CompositeResourceProvider();
            GlobalSource.Add(global);
            this.window = window;

            RootFolder = new ModFolderViewModel(path, null, this);
            // The watcher starts only after the tree exists, so events find a RootFolder to
            // search.
            fsw = new FileWatcher();
            fsw.Watch(RootFolder.Path, FswOnChanged);
        }

        public IWindow Window
        {
            get { return window; }
            set
            {
                if (Equals(window, value))
                {
                    return;
                }

                window = value;
                IsChanged = true;
                OnPropertyChanged("Window");
            }
        }

        public string Filter
        {
            get { return _filter; }
            set
            {
                if (string.Equals(_filter, value, StringComparison.Ordinal))
                {
                    return;
                }

                _filter = value;
                IsChanged = true;
                OnPropertyChanged("Filter");
                // The top-level Children depends on Filter, so the list is re-queried when the
                // filter changes.
                OnPropertyChanged("Children");
            }
        }

        private void FswOnChanged(FileWatcherChange f)
        {
            // Handling runs through the window's BeginInvoke, so tree changes and property
            // notifications are made there rather than in the watcher callback.
            window.BeginInvoke(()=>
            {
                try
                {
                    switch (f.ChangeType)
                    {
                        case WatcherChangeTypes.Changed:
                            LastFileChanged = f.FullPath;
                            break;
                        case WatcherChangeTypes.Created:
                            // We need to get the parent dir
                            string dir = System.IO.Path.GetDirectoryName(f.FullPath);
                            // File.GetAttributes throws if the entry is already gone, which lands
                            // in the catch below.
                            var attr = File.GetAttributes(f.FullPath);
                            // The parent folder is looked up among the root and every folder
                            // below it.
                            var parent = (ModFolderViewModel)RootFolder.Descendants.Union(new ModFolderViewModel[] { RootFolder }).FirstOrDefault(x => x.Path == dir);
                            // If no parent is found in the tree, nothing is added, but
                            // LastFileChanged is still set to the directory.
                            if (parent != null)
                            {
                                // Directories are added as new folder subtrees. Among files, only
                                // .package ones, compared case-insensitively, become nodes; other
                                // files just trigger the refresh.
                                if ((attr & FileAttributes.Directory) > 0)
                                {
                                    parent.Add(new ModFolderViewModel(f.FullPath, parent, this));
                                }
                                else if (System.IO.Path.GetExtension(f.FullPath).ToLower() == ".package")
                                {
                                    FileUtil.WaitFile(f.FullPath); // Files could be copy pasted in (this is slow tho)
                                    var dp = new Data.IO.Package.DBPFPackage(f.FullPath, true);
                                    parent.Add(dp.IsMerged ? new ModMergedPackageViewModel(dp, parent, this) : new ModPackageViewModel(dp, parent, this));
                                }
                                parent.Refresh();

                                // Nested folders raise their own Children change through Refresh;
                                // the manager's top-level list needs its own notification.
                                if (parent == RootFolder)
                                    OnPropertyChanged("Children");
                            }
                            LastFileChanged = dir;
                            break;
                        case WatcherChangeTypes.Deleted:

                            // Only descendants are searched, so the root folder itself is never
                            // removed here.
                            var item = RootFolder.Descendants.FirstOrDefault(x => x.Path == f.FullPath);
                            if (item != null)
                            {
                                // Save the next item
                                ICCTreeNode new_item = null;
                                // The replacement is picked before removal: the next sibling, or
                                // the previous one when the deleted item was last. A deleted only
                                // child leaves nothing selected.
                                if (item == SelectedItem)
                                {
                                    // Neighbours come from the filtered Children, so the
                                    // replacement is a visible sibling. Example with A, B, C:
                                    // deleting B gives index 2, which is C. Deleting C gives index
                                    // 3, past the end, so Max(3 - 2, 0) = 1, which is B. Deleting
                                    // a lone A gives Max(-1, 0) = 0, which is A itself.
                                    var fi = item.Parent.Children.ToList();
                                    int index = fi.IndexOf(item);
                                    index++;
                                    if (index >= fi.Count)
                                        index = Math.Max(fi.Count - 2, 0);

                                    new_item = fi[index];
                                }
                                item.Parent.Remove(item);
                                item.Parent.Refresh();

                                if (item.Parent == RootFolder)
                                    OnPropertyChanged("Children");

                                if (new_item != null)
                                {
                                    // Find the matching view model to select it.
                                    if (item.Parent == RootFolder)
                                    {
                                        // Looking the replacement up by path in the re-queried
                                        // list selects it only if it is still visible. When it was
                                        // the deleted item itself, no match is found and
                                        // SelectedItem becomes null.
                                        SelectedItem = Children.FirstOrDefault(x => x.Path== new_item.Path);
                                    }
                                    else
                                    {
                                        SelectedItem = item.Parent.Children.FirstOrDefault(x => x.Path == new_item.Path);
                                    }
                                }
                                LastFileChanged = item.Parent.Path;
                            }
                            break;
                        case WatcherChangeTypes.Renamed:
                            // Matches on the old path; returning here ends only this queued
                            // action.
                            var n = RootFolder.Descendants.FirstOrDefault(x => x.Path == f.OldFullPath);
                            if (n == null)
                                return;
                            var p = n as ModPackageViewModel;
                            if(p != null)
                            {
                                // A package updates both its node path and its package's filename;
                                // a folder updates only its own Path, which also raises Name.
                                p.Path = f.FullPath;
                                p.Package.Filename = f.FullPath;
                            }
                            var fol = n as ModFolderViewModel;
                            if(fol != null)
                            {
                                fol.Path = f.FullPath;
                            }
                            LastFileChanged = n.Path;
                            break;

                    }
                }
                catch(Exception exx)
                {
                    // Any exception while patching the tree is shown in the window instead of
                    // escaping the dispatched action.
                    Window.ShowException(exx);
                }
            });
        }

        public string LastFileChanged
        {
            get
            {
                return lastFileChanged;
            }
            set
            {
                // Unlike the other setters there is no equality check, so writing the same path
                // again still raises the notification.
                lastFileChanged = value;
                OnPropertyChanged("LastFileChanged");
            }
        }

        public ICCTreeNode SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (_selectedItem != value)
                {
                    // The previous selection is captured before the field changes so that a
                    // package being left can be flushed. The newly selected package gets
                    // Package.Cache set to true.
                    var f = SelectedItem as ModPackageViewModel;
                    _selectedItem = value;
                    IsChanged = true;

                    if(f!=null)
                    {
                        f.Flush();
                    }

                    if(_selectedItem != null)
                    {
                        f = SelectedItem as ModPackageViewModel;
                        if(f!=null)
                        {
                            f.Package.Cache = true;
                        }
                    }
                    OnPropertyChanged("SelectedItem");
                }
            }
        }

        public IEnumerable<ICCTreeNode> Children
        {
            get
            {
                // Applies the same case-insensitive name-or-descendant test as the folder's
                // Children, evaluated when the result is enumerated.
                var result = RootFolder.Children.AsQueryable();

                if(!string.IsNullOrEmpty(Filter))
                {
                    result = result.Where(x => x.Name.ToLower().Contains(Filter.ToLower()) || x.Descendants.Any(y=>y.Name.ToLower().Contains(Filter.ToLower())));
                }

                return result;
            }
        }

        public string Name
        {
            get
            {
                return RootFolder.Name;
            }
        }

        public void Dispose()
        {
            // The watcher is stopped first so no further events are queued; a second Dispose skips
            // it.
            if(fsw != null)
            {
                fsw.Dispose();
                fsw = null;
            }
            // Clearing the selection runs the setter, which flushes a selected package.
            SelectedItem = null;
        }
    }
}
