/*
 * Presents the entries of one package as a list of resource view models and lets the user filter,
 * select, add, duplicate, delete, import and export them. Package events keep `Resources` in step
 * with the package. `CollectionChanged` adds or removes rows through `Window.BeginInvoke`, and
 * `ResourceUpdated` refreshes the selected row. Batch imports set `batching` so that per-entry
 * collection events are ignored, then rebuild the whole list with `SyncResources` in a `finally`
 * block. Dialogs, file pickers and loading screens all go through `IWindow`. `Dispose` detaches
 * the package handlers and releases each row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Win32;
using SolneNia.Converters;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Json;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.Shared.IO.Package.Batch;
using SolneNia.Util;

namespace SolneNia.ViewModels.Warehouse
{
    public class WarehousePackageViewModel : ViewModelBase, IWarehouseResourceList, IDisposable, IStudioView
    {
        public string Title
        {
            get
            {
                return "Warehouse";
            }
        }
        public int SortOrder
        {
            get
            {
                return 100;
            }
        }
        /// <summary>
        /// The handlers are subscribed and the commands created before `SyncResources` builds
        /// `Resources` and selects the first entry, so the view starts with a selection whenever
        /// the package has entries.
        /// </summary>
        public WarehousePackageViewModel(IWindow window, IDBPFPackage package)
        {
            Window = window;
            Package = package;

            ResourcePorter = new ResourcePorter();
            ResourceKeyFilenameParser = new ResourceKeyFilenameParser();

            // These two subscriptions are removed only in `Dispose`. Until then the package holds
            // a reference to this view model.
            Package.ResourceUpdated += OnPackageResourceUpdated;
            Package.CollectionChanged += OnPackageEntryCollectionChanged;

            FilterCommand = new GenericUserCommand(ExecuteFilterCommand);
            ClearFilterCommand = new GenericUserCommand(CanExecuteClearFilterCommand, ExecuteClearFilterCommand);

            DeleteResourcesCommand = new GenericUserCommand(CanExecuteDeleteResourcesCommand, ExecuteDeleteResourcesCommand);

            AddResourcesCommand = new GenericUserCommand((x) => ExecuteAddResourceCommand(x) );
            DuplicateResource = new GenericUserCommand(CanExecuteDuplicateResourceCommand, ExecuteDuplicateResourceCommand);
            ImportResourceCommand = new GenericUserCommand(ExecuteImportResourceCommand);
            ExportResourceCommand = new GenericUserCommand(CanExecuteExportResourceCommand, ExecuteExportResourceCommand);
            ImportResourceBatchCommand = new GenericUserCommand((x) => ExecuteImportResourceBatchCommand(x));
            ExportResourceBatchCommand = new GenericUserCommand(CanExecuteExportResourceBatchCommand, ExecuteExportResourceBatchCommand);

            // Starts with zero ids. The add and duplicate commands both reuse this one dialog
            // model and overwrite its ids from the selection before every dialog.
            AddResourceViewModel = new WarehouseAddResourceViewModel(this, 0, 0, 0);

            SyncResources();
        }


        private IResourceKeyFilenameParser _ResourceKeyFilenameParser;
        public IResourceKeyFilenameParser ResourceKeyFilenameParser
        {
            get => _ResourceKeyFilenameParser;
            set
            {
                if (Equals(_ResourceKeyFilenameParser, value)) return;
                _ResourceKeyFilenameParser = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ResourceKeyFilenameParser));
            }
        }

        private IResourcePorter _ResourcePorter;
        public IResourcePorter ResourcePorter
        {
            get => _ResourcePorter;
            set
            {
                if (Equals(_ResourcePorter, value)) return;
                _ResourcePorter = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ResourcePorter));
            }
        }

        public IWindow Window { get; }

        public ICommand ClearFilterCommand { get; }
        public ICommand ExportResourceBatchCommand { get; }
        public ICommand ImportResourceBatchCommand { get; }
        public ICommand FilterCommand { get; }

        private WarehouseAddResourceViewModel _AddResourceViewModel;
        public WarehouseAddResourceViewModel AddResourceViewModel
        {
            get => _AddResourceViewModel;
            set
            {
                if (Equals(_AddResourceViewModel, value)) return;
                _AddResourceViewModel = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AddResourceViewModel));
            }
        }

        /// <summary>
        /// The setter raises only `Filter`. `Filtered` is re-read only when `FilterCommand` or
        /// `ClearFilterCommand` runs or `Resources` is replaced, so typing alone does not refilter.
        /// </summary>
        private string filter;
        public string Filter 
        { 
            get => filter;
            set
            {
                filter = value;
                OnPropertyChanged(nameof(Filter));
            }
        }

        /// <summary>
        /// A lazy query: it is rebuilt on every read, and `Filter` is split again for each resource
        /// during enumeration. A term of the 16-digit form that converts to zero, or an 8-digit
        /// term that converts to zero, is not treated as an id and falls through to the substring
        /// test.
        /// </summary>
        public IEnumerable<WarehouseResourceViewModel> Filtered
        { 
            get
            {
                if (!string.IsNullOrEmpty(Filter))
                {
                    // Each space-separated term is tried three ways: a term of 16 hex digits after
                    // a leading "0x" is an instance id, 8 digits is a type or
                    // group id, anything else is a case-insensitive substring of FilterString. A
                    // resource is kept if any one term matches.
                    return Resources.Where(x => Filter.Split(' ').Select(term => new
                    {
                        term,
                        instance = (StudioNumberConverter.DigitCount(term) == 16) ? (ulong)StudioNumberConverter.ConvertBack(term, typeof(ulong)) : 0ul
                    }).Select(a => new
                    {
                        a,
                        type = ((StudioNumberConverter.DigitCount(a.term) == 8) ? (uint)StudioNumberConverter.ConvertBack(a.term, typeof(uint)) : 0)
                    }).Where(a =>
                    {
                        // An instance term is compared only with `Key.Instance`, never with `Type`
                        // or `Group`.
                        if (a.a.instance != 0)
                        {
                            return (x.Key.Instance == a.a.instance);
                        }
                        else if (a.a.instance == 0 && a.type != 0)
                        {
                            // One 8-digit value is accepted in either the `Type` or the `Group`
                            // slot. For example, a term giving 0x00B2D882 keeps resources whose
                            // `Type` is that value, and also those whose `Group` is.
                            return (x.Key.Type == a.type || x.Key.Group == a.type);
                        }
                        else
                        {
                            // Both sides are lowercased, so the text "Tree" and the term "tREE"
                            // match.
                            return ((a.a.instance == 0) && (a.type == 0)) ? x.FilterString.ToLower().Contains(a.a.term.ToLower()) : true;
                        }
                    }).Select(a => a.a.term).Any());
                }

                // With a null or empty filter, this returns the live `Resources` collection
                // itself.
                return Resources;
            }
        }

        /// <summary>
        /// Only the selected row is notified, and only when the updated resource's key equals the
        /// selection's key. Other rows are not refreshed here.
        /// </summary>
        public void OnPackageResourceUpdated(object sender, ResourceUpdatedEventArgs e)
        {
            if (SelectedResource != null)
            {
                if (e.Resource.Key.Equals(SelectedResource?.Data?.Key))
                {
                    SelectedResource.OnPropertyChanged(nameof(SelectedResource.Data));
                }
            }
        }

        /// <summary>
        /// Ignored while `batching`, because the batch import rebuilds the whole list at the end;
        /// handling each event would queue one dispatcher callback per added entry. The flag is
        /// checked when the event fires, not when the queued work runs.
        /// </summary>
        public void OnPackageEntryCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            if (batching == true)
            {
                return;
            }

            Window.BeginInvoke(() =>
            {
                if (args.OldItems != null)
                {
                    foreach (var item in args.OldItems)
                    {
                        if (item is DBPFResourcePointer old_key)
                        {
                            // Rows are matched to removed keys by key equality. Removing the
                            // selected row also clears the selection, so no detail view keeps
                            // showing a deleted entry.
                            var resource = Resources.FirstOrDefault(x => x.Key.Equals(old_key));
                            if (resource != null)
                            {
                                Resources.Remove(resource);
                                if (SelectedResource == resource)
                                {
                                    SelectedResource = null;
                                }
                            }
                        }
                    }
                }

                if (args.NewItems != null)
                {
                    foreach (var item in args.NewItems)
                    {
                        if (item is DBPFResourcePointer key)
                        {
                            // New rows are appended to the end of the list, and each one wraps the
                            // key taken from the event.
                            Resources.Add(new WarehouseResourceViewModel(key, this));
                        }
                    }
                }       

                // Raised even when the selection did not change, so bound views re-read it after
                // every change to the list.
                OnPropertyChanged(nameof(SelectedResource));
            });
        }

        private void ExecuteClearFilterCommand()
        {
            this.Filter = string.Empty;
            // The explicit notice is needed because the `Filter` setter never raises `Filtered`.
            OnPropertyChanged(nameof(Filtered));
        }
        private bool CanExecuteClearFilterCommand()
        {
            return !string.IsNullOrEmpty(Filter);
        }
        private void ExecuteFilterCommand()
        {            
            OnPropertyChanged(nameof(Filtered));
        }

        private void ExecuteDeleteResourcesCommand()
        {
            // The window receives the current selection together with `DeleteSelectedResources` as
            // the action to run.
            Window.ConfirmDeleteResources(SelectedResources, DeleteSelectedResources);
        }
        private bool CanExecuteDeleteResourcesCommand()
        {
            // `SelectedResources` already falls back to the single selection, so the second test
            // only matters when a multi-selection is set but empty.
            return (SelectedResources != null && SelectedResources.Any()) || SelectedResource != null;
        }
        private void ExecuteAddResourceCommand(object x)
        {
            // With nothing selected, the dialog is filled from a default `ResourceKey`. The
            // command parameter `x` is not used.
            var key = SelectedResource?.Key ?? new ResourceKey();

            AddResourceViewModel.Instance = key.Instance;
            AddResourceViewModel.Group = key.Group;
            AddResourceViewModel.Type = key.Type;

            Window.AddResourceDialog(AddResourceViewModel, AddResourceAction);
        }
        private void ExecuteDuplicateResourceCommand()
        {
            var key = SelectedResource?.Key ?? new ResourceKey();

            AddResourceViewModel.Instance = key.Instance;
            AddResourceViewModel.Group = key.Group;
            AddResourceViewModel.Type = key.Type;

            // Preselects the entry of `Types` whose id equals the selected resource's type. The
            // result is null when no entry of `Types` has that id.
            AddResourceViewModel.SelectedType = AddResourceViewModel.Types.FirstOrDefault(x => x.TypeId == key.Type);
            
            Window.DuplicateResourceDialog(AddResourceViewModel, DuplicateResourceAction);
        }
        private bool CanExecuteDuplicateResourceCommand()
        {
            return SelectedResource != null;
        }

        /// <summary>
        /// Being `async void`, any exception raised after the await is not caught here. The picker
        /// filter is chosen by kind: image, then XML, then binary for everything else.
        /// </summary>
        private async void ExecuteImportResourceCommand()
        {
            var resource = SelectedResource;
            if (resource == null)
            {
                return;
            }

            FilePickerOptions options = null;

            if (resource.IsImage)
            {
                options = FilePickerOptions.TextureFilePicker();
            }
            else if (resource.IsXml)
            {
                options = FilePickerOptions.Xml();
            }
            else
            {
                options = FilePickerOptions.Binary();
            }
            
            var result = Window.GetOpenFilepath(options);
            if (result.Result)
            {
                // The import lambda reads `SelectedResource` when it runs, not the `resource`
                // captured above. Afterwards, the refresh and the property notice make bound
                // panels re-read the imported data.
                await Window.BeginLoading(Strings.editor_import, () => ImportResource(SelectedResource, result.FileName));

                SelectedResource?.Refresh();
                OnPropertyChanged(nameof(SelectedResource));
            }
        }

        private async void ExecuteExportResourceBatchCommand()
        {
            // The same call as `ExportResourceCommand` except that the second flag is `true`.
            // Unlike that command, it has no `try`/`catch` around the call.
            await ResourcePorter.ExportResources(Window, true, true, SelectedResource, SelectedResources);
        }
        private bool CanExecuteExportResourceBatchCommand()
        {
            return (SelectedResource != null);
        }

        private async void ExecuteImportResourceBatchCommand(object x)
        {                 
            // A batch picker returning several paths, which go to the path-based `BatchImport`.
            var result = Window.GetOpenFilepath(FilePickerOptions.Batch());
            if (result.Result)
            {
                await Window.BeginLoading(Strings.editor_import_batch, () => BatchImport(result.FileNames));
                SelectedResource?.Refresh();
            }
        }

        /// <summary>
        /// Read by `OnPackageEntryCollectionChanged` to skip per-entry updates while a batch import
        /// is running.
        /// </summary>
        private bool batching = false;
        /// <summary>
        /// Adds every resource with Zlib compression and saves the package once at the end. The
        /// `finally` block clears `batching` and rebuilds the list even if an `Add` or the `Save`
        /// throws, and the exception then propagates to the caller.
        /// </summary>
        public void BatchImport(IEnumerable<IPackedResource> resources)
        {
            batching = true;
            try
            {
                foreach (var resource in resources)
                {
                    Package.Add(resource, DBPFCompressionType.Zlib);
                }

                Package.Save();
            }
            finally
            {
                batching = false;
                SyncResources();
            }
        }
        /// <summary>
        /// Files whose name yields no key are skipped. A key that is already listed updates that
        /// entry in place through `ImportResource`. A new key is added as a
        /// `BatchImportFileResource` that wraps a typed instance from the class map. An exception
        /// from one file is shown on the window, and the loop moves on to the next file.
        /// </summary>
        public void BatchImport(IEnumerable<string> filepaths)
        {
            int changes = 0;
            batching = true;
            try
            {
                foreach (var f in filepaths)
                {
                    try
                    {
                        var key = ResourceKeyFilenameParser.ParseResourceKey(f);
                        if (key == null)
                        {
                            continue;
                        }

                        // `Find` searches `Resources`, which is not updated while `batching` is
                        // set, so it sees only the entries that were listed before this batch
                        // began.
                        var existing = Find(key);
                        if (existing != null)
                        {
                            ImportResource(existing, f);
                        }
                        else
                        {
                            var resource = (WarehouseResourceClassMap.Instance).GetResourceInstance(key);
                            Package.Add(new BatchImportFileResource(resource, f), DBPFCompressionType.Zlib);
                            // Only new additions are counted. With three files where two match
                            // listed entries, `changes` ends at 1 and the package is saved; if all
                            // three match, `Save` is not called here.
                            changes++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Deferred to the window, since this loop normally runs inside the
                        // `BeginLoading` task.
                        Window.BeginInvoke(() => Window.ShowException(ex));
                    }
                }

                if (changes > 0)
                {
                    Package.Save();
                }
            }
            finally
            {
                batching = false;
                // The rebuild also resets the selection to the first entry and clears any
                // multi-selection.
                SyncResources();
            }
        }

        private async void ExecuteExportResourceCommand(object o)
        {
            try
            {
                await ResourcePorter.ExportResources(Window, true, false, SelectedResource, SelectedResources);
            }
            catch (Exception ex)
            {
                Window.ShowException(ex);
            }
        }
        private bool CanExecuteExportResourceCommand(object r)
        {
            return SelectedResource != null;
        }

        /// <summary>
        /// Creates the chosen class through its parameterless constructor, then sets all three key
        /// ids from the dialog. `SelectedType` must be set, or the first line throws. The new row
        /// appears later, through `CollectionChanged`.
        /// </summary>
        public void AddResourceAction()
        {
            var vm = AddResourceViewModel;            
            var resource = (IPackedResource)Activator.CreateInstance(vm.SelectedType.Type);
            resource.Key.Type = vm.SelectedType.TypeId;
            resource.Key.Group = vm.Group;
            resource.Key.Instance = vm.Instance;

            Package.Add(resource, DBPFCompressionType.Zlib);
        }

        public void DuplicateResourceAction()
        {
            var vm = AddResourceViewModel;
            // Copies the selected resource's data, so the original entry keeps its key while the
            // copy takes the dialog's type, group and instance.
            var resource = SelectedResource.Data.Copy();
            resource.Key.Type = vm.SelectedType.TypeId;
            resource.Key.Group = vm.Group;
            resource.Key.Instance = vm.Instance;

            Package.Add(resource, DBPFCompressionType.Zlib);
        }

        public void DeleteSelectedResources()
        {
            // `ToArray` takes a snapshot first, so the loop does not enumerate the selection while
            // entries are being removed from the package.
            foreach (var res in SelectedResources.ToArray())
            {
                Package.Remove(res.Data);
            }
        }

        public ICommand ImportResourceCommand { get; }
        public ICommand ExportResourceCommand { get; }
        public ICommand DuplicateResource { get; }
        public ICommand DeleteResourcesCommand { get; }        
        public ICommand AddResourcesCommand { get; }

        private void SyncResources()
        {
            // Builds rows from `Package.Entries` in that order. The `Resources` setter raises
            // `Filtered` as well, and clearing `SelectedResources` makes its getter fall back to
            // the new first entry.
            Resources = new ObservableCollection<WarehouseResourceViewModel>(Package.Entries.Select(x => new WarehouseResourceViewModel(x, this)).ToArray());
            SelectedResource = Resources.FirstOrDefault();
            SelectedResources = null;
            OnPropertyChanged(nameof(Resources));
        }

        public IDBPFPackage Package { get; }

        private ObservableCollection<WarehouseResourceViewModel> _Resources;
        public ObservableCollection<WarehouseResourceViewModel> Resources
        {
            get => _Resources;
            set
            {
                if (Equals(_Resources, value)) return;
                _Resources = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Filtered));
                OnPropertyChanged(nameof(Resources));
            }
        }

        /// <summary>
        /// `SelectedResources` is raised too, because its getter falls back to this value when no
        /// multi-selection is set.
        /// </summary>
        private WarehouseResourceViewModelBase _selectedResource;
        public WarehouseResourceViewModelBase SelectedResource
        {
            get => _selectedResource;
            set
            {
                if (Equals(_selectedResource, value))
                {
                    return;
                }
                _selectedResource = value;
                IsChanged = true;

                OnPropertyChanged(nameof(SelectedResources));
                OnPropertyChanged(nameof(SelectedResource));
                OnPropertyChanged(nameof(HasSelection));
                OnPropertyChanged(nameof(ImportResourceCommand));
                OnPropertyChanged(nameof(ExportResourceCommand));
            }
        }

        private IEnumerable<WarehouseResourceViewModelBase> _selectedResources;
        public IEnumerable<WarehouseResourceViewModelBase> SelectedResources
        {
            // With no multi-selection set, the single selection stands in as a one-item list.
            get
            {
                if (_selectedResources == null)
                {
                    if (_selectedResource != null)
                    {
                        return new[] { _selectedResource };
                    }
                }

                // Null when neither a multi-selection nor a single selection is set.
                return _selectedResources;
            }
            set
            {
                if (Equals(_selectedResources, value))
                {
                    return;
                }                    

                _selectedResources = value;
                IsChanged = true;
                // Only `SelectedResources` is raised. `SelectedResource` is left unchanged by this
                // setter.
                OnPropertyChanged(nameof(SelectedResources));
            }
        }

        public bool HasSelection
        {
            get
            {
                return SelectedResource != null;
            }
        }

        public string ContentFolder
        {
            get
            {
                // Lowercases the whole path and replaces every occurrence of "package", folder
                // names included. For example, "c:\mods\tree.package" becomes
                // "c:\mods\tree.package.contents".
                return Package.Filename.ToLower().Replace("package", "package.contents");
            }
        }

        private bool _ReadOnly;
        public bool ReadOnly
        {
            get => _ReadOnly;
            set
            {
                if (_ReadOnly == value) return;
                _ReadOnly = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ReadOnly));
            }
        }

        /// <summary>
        /// Names files by type, with a counter that restarts at 1 for each type, since the
        /// resources are sorted by `Type` first. Types A, A, B give "A_1.binary", "A_2.binary" and
        /// "B_1.binary".
        /// </summary>
        public void CompareContents()
        {
            FileUtil.CreateDirectory(ContentFolder);

            string currentType = "";
            int counter = 0;
            foreach (var res in Resources.OrderBy(x => x.Type))
            {
                if (currentType != res.Type)
                {
                    counter = 0;
                    currentType = res.Type;
                }

                var filename = Path.Combine(ContentFolder, $"{res.Type}_{++counter}.binary");

                res.Export(filename, false);
            }
        }

        /// <summary>
        /// Each resource is written under its `DefaultFileName`. `LoadContents` later reads the
        /// same folder back through `BatchImport`, which keeps only files whose names
        /// `ResourceKeyFilenameParser` turns into a key.
        /// </summary>
        public void ExtractContents()
        {
            FileUtil.CreateDirectory(ContentFolder);

            foreach (var res in Resources)
            {
                var filename = res.DefaultFileName;
                var baked = Path.Combine(ContentFolder, filename);

                res.Export(baked, false);
            }
        }

        public async Task LoadContents()
        {
            // Loading requires a folder written earlier by one of the extract methods. Otherwise
            // the user is alerted and nothing is imported.
            if (!Directory.Exists(ContentFolder))
            {
                Window.Alert(Strings.tools_package_import_error_export_first);
                return;
            }

            await Window.BeginLoading(Strings.editor_import_batch, () => BatchImport(Directory.EnumerateFiles(ContentFolder)));
        }

        /// <summary>
        /// Replaces an existing entry's content from the file at `f`, using one of three paths.
        /// Writable images are converted through `TC.ConvertData`. A ".js" file is deserialized and
        /// added to the package, and a ".xml" file for an XML resource sets `XmlText`. Anything
        /// else is read as raw bytes into the existing data. The line that reads `existing.Data`
        /// dereferences `existing` without a null check, so callers pass a non-null entry.
        /// </summary>
        public void ImportResource(WarehouseResourceViewModelBase existing, string f)
        {
            Type existing_type_hint = null;
            if (existing != null)
            {
                existing_type_hint = existing.Data.GetType();
            }

            using (var file = File.OpenRead(f))
            {
                var data = existing.Data;
                // The key is copied before any reading and written back near the end, so the entry
                // keeps its key whatever the read leaves in `data.Key`.
                var key = new ResourceKey(data.Key);

                var data_value = new byte[file.Length];
                file.Read(data_value, 0, data_value.Length);
                // A read-only image skips conversion and is handled by the generic raw-read path
                // further down.
                if (existing.IsImage && !data.ReadOnly)
                {
                    var imgres = existing.Data as Sims4Image;
                    // A masked image is stored as a file pair such as "tree.png" and
                    // "tree.mask.png". Picking "tree.mask.png" gives the split parts tree, mask
                    // and png, so the pick is used as the mask and the image comes from
                    // "tree.png". If "tree.png" is missing, the current `RawImageData` is kept.
                    // Picking "tree.png" looks for "tree.mask.png" instead.
                    if (imgres.HasMask)
                    {
                        byte[] maskData = null;
                        byte[] imgData = imgres.RawImageData;
                        var of = f.Split('.');
                        if ((of.Length > 2) && (of[of.Length - 2] == "mask"))
                        {
                            maskData = data_value;
                            var basefile = f.Replace(".mask", "");
                            if (File.Exists(basefile))
                            {
                                using (var basefile_stream = File.OpenRead(basefile))
                                {
                                    imgData = new byte[basefile_stream.Length];
                                    basefile_stream.Read(imgData, 0, imgData.Length);

                                }
                            }
                        }
                        else
                        {
                            imgData = data_value;
                            var extension = Path.GetExtension(f);
                            var maskfile = f.Replace(extension, ".mask" + extension);
                            if (File.Exists(maskfile))
                            {
                                using (var maskfile_stream = File.OpenRead(maskfile))
                                {
                                    maskData = new byte[maskfile_stream.Length];
                                    maskfile_stream.Read(maskData, 0, maskData.Length);
                                }
                            }
                        }

                        if (maskData != null)
                        {
                            // Both conversions take their source format from the picked file's
                            // extension, so the paired file is read as that same format.
                            imgres.RawMaskData = TC.ConvertData(Path.GetExtension(f), imgres.MaskExtension, maskData, imgres.RequiresAlpha);
                        }

                        imgres.RawImageData = TC.ConvertData(Path.GetExtension(f), imgres.Extension, imgData, imgres.RequiresAlpha);
                    }
                    else
                    {
                        imgres.RawImageData = TC.ConvertData(Path.GetExtension(f), imgres.Extension, data_value, imgres.RequiresAlpha);
                    }

                    existing.RefreshImage();
                }
                else
                {
                    var handled = false;

                    // The comparison is case-sensitive, so ".JS" does not match. A parse error is
                    // logged, but `handled` is still set, so a bad JSON file never falls through
                    // to the raw read.
                    if (Path.GetExtension(f) == ".js")
                    {
                        var text = System.Text.Encoding.UTF8.GetString(data_value);
                        try
                        {
                            var new_data = (PackedResource)BRADATOJson.DeserializeObject(text, existing_type_hint);
                            Package.Add(new_data, DBPFCompressionType.Zlib);
                        }
                        catch (Exception ex)
                        {
                            BRADATOLog.Instance.Log(ex);
                        }

                        handled = true;
                    }
                    else if (existing.IsXml)
                    {
                        // This extension test ignores case. A non-".xml" file for an XML resource
                        // falls through to the raw read.
                        if (Path.GetExtension(f)?.ToLower() == ".xml")
                        {
                            var xmlRes = existing.Data as XmlResource;
                            if (xmlRes == null)
                            {
                                // If the entry's data is not an `XmlResource`, a fresh instance
                                // from the class map is created for the same key and added to the
                                // package before its text is set.
                                xmlRes = (WarehouseResourceClassMap.Instance.GetResourceInstance(existing.Key)) as XmlResource;
                                Package.Add(xmlRes, DBPFCompressionType.Zlib);
                            }

                            using (var sr = File.OpenText(f))
                            {
                                xmlRes.XmlText = sr.ReadToEnd();
                            }

                            existing.Refresh();
                            handled = true;
                        }
                    }

                    if (!handled)
                    {
                        var res = existing.Data;

                        using (var stream = new MemoryStream(data_value))
                        {
                            // The bytes are read into the existing data object in place, so the
                            // property notices that follow make bindings re-read `Data`, `XmlText`
                            // and `Image`.
                            res.Read(stream);
                        }

                        existing.OnPropertyChanged(nameof(existing.Data));

                        if (existing.IsXml)
                        {
                            existing.Data.OnPropertyChanged(nameof(XmlResource.XmlText));
                        }

                        if (existing.IsImage)
                        {
                            existing.OnPropertyChanged(nameof(existing.Image));
                        }
                    }
                }

                data.Key.Set(key);

                if (SelectedResource == existing)
                {
                    // The setter returns early on an equal value, so the selection is cleared and
                    // set again to force its property notices.
                    SelectedResource = null;
                    SelectedResource = existing;
                }
            }
        }

        public WarehouseResourceViewModel Find(IResourceKey key)
        {
            // Compares the three ids one by one rather than calling key equality, and returns the
            // first match or null.
            return Resources.FirstOrDefault(x => x.Key.Type == key.Type && x.Key.Group == key.Group && x.Key.Instance == key.Instance);
        }

        public void Dispose()
        {
            if (Package != null)
            {
                Package.ResourceUpdated -= OnPackageResourceUpdated;
                Package.CollectionChanged -= OnPackageEntryCollectionChanged;
            }

            // Releases every row after the handlers are detached, so no package event can reach a
            // released row.
            foreach (var res in Resources)
            {
                res.Release();
            }
        }

    }
}
