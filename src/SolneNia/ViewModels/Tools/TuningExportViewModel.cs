/*
 * Lists tuning instances from supplied metadata as selectable rows, lets the user filter and pick
 * them, and exports the chosen tuning together with any matching SimData resources. The item view
 * model wraps one tuning reference and builds its display and search text. The main view model
 * holds the item lists, three export options persisted to settings, and two commands. Both
 * commands go through ProcessExportPackage, which extracts resources inside a loading task and
 * hands each one to a callback: one callback writes files to a picked folder, the other adds
 * resources to the current project's package on the UI thread.
 */
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.Util;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Input;

namespace SolneNia.ViewModels.Tools
{
    /// <summary>
    /// One row of the export list; Instance and Group are read from the wrapped reference on every
    /// access rather than cached.
    /// </summary>
    public class TuningExportItemViewModel : ViewModelBase
    {
        public SolneNia.TuningEditor.Data.TuningReference Item => tuning_reference;

        public ulong Instance
        {
            get
            {
                // The reference holds the instance as text, so it must be a decimal number that
                // fits in 64 bits or Parse throws, also from SearchText, which reads this
                // property.
                return ulong.Parse(tuning_reference.Instance);
            }
        }

        public uint Group
        {
            get
            {
                return tuning_reference.Metadata.GroupId;
            }
        }

        private SolneNia.TuningEditor.Data.TuningReference tuning_reference;

        public TuningExportItemViewModel(SolneNia.TuningEditor.Data.TuningReference tr)
        {
            this.tuning_reference = tr;
        }

        public string InstanceType => this.tuning_reference.Type;

        /// <summary>
        /// For example type "buff" and name "foo" display as "buff/foo".
        /// </summary>
        public string DisplayName => $"{this.InstanceType}/{this.Name}";

        public string Name => this.tuning_reference.Name;

        public string SearchText
        {
            // Joins type, name, decimal instance and the same instance as 16 uppercase hex digits,
            // so a filter term can match any of them; instance 255 contributes
            // "/255/00000000000000FF".
            get { return $"{this.InstanceType}/{this.Name}/{this.Instance}/{Convert.ToUInt64(this.Instance).ToString("X16")}"; }
        }

        public override string ToString()
        {
            return DisplayName.ToString();
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Same equality guard as every setter in this file: an unchanged value raises no
                // notification and leaves IsChanged alone.
                if (_isSelected == value)
                    return;
                _isSelected = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsSelected));
            }
        }
    }


    public class TuningExportViewModel : ViewModelBase
    {

        private string filter;
        IWindow window;

        /// <summary>
        /// Seeds the three export options from saved preferences; their setters notify, but
        /// OnPropertyChanged finds the values equal to the settings and saves nothing. Items is
        /// filled sorted by type, then by name.
        /// </summary>
        public TuningExportViewModel(IWindow window, IEnumerable<TuningMetadata> xDocument, Sims4FileTable filetable)
        {
            this.window = window;
            this.filetable = filetable;
            // The file table backs the provider that ExtractSimData searches for SimData.
            this.game = new FiletableResourceProvider(this.filetable);
            SelectedItems = new ObservableCollection<TuningExportItemViewModel>();
            Items = new ObservableCollection<TuningExportItemViewModel>();
            // With ExportAll false, exports draw from SelectedItems rather than Items.
            ExportAll = false;
            IncludeClass = AppModel.Instance.Settings.TuningPreferences.IncludeClassNamesInComments;
            UseSubfolders = AppModel.Instance.Settings.TuningPreferences.ExtractUseSubfolders;
            UseEANaming = AppModel.Instance.Settings.TuningPreferences.ExtractUseEANaming;
            foreach (var item in CombinedTuning.ExtractTuningInstanceNames(xDocument).OrderBy(x => x.Type).ThenBy(x => x.Name))
            {
                Items.Add(new TuningExportItemViewModel(item));
            }
            ExportCurrentCommand = new GenericUserCommand(CanExecuteExportCurrentCommand, ExecuteExportCurrentCommand);
            ExportCommand = new GenericUserCommand(CanExecuteExportCommand, ExecuteExportCommand);
        }

        private void ExecuteExportCommand()
        {
            var sfd = window.GetFolderPath(FilePickerOptions.Folder());
            if (sfd.Result == true)
            {
                // show starts as the chosen folder and is overwritten per resource, so it ends as
                // the last type subfolder or, without subfolders, the last file written.
                string show = sfd.FolderPath;
                ProcessExportPackage((r) =>
                {
                    var exportFolder = sfd.FolderPath;

                    if (UseSubfolders)
                    {
                        // Each resource type gets its own subfolder, named from the type.
                        exportFolder = Path.Combine(exportFolder, WarehouseResourceViewModelBase.GetResourceTypeName(r.Key.Type));
                        show = exportFolder;
                    }
                    string fileName = WarehouseResourceViewModelBase.DefaultFileNameForResource(r.Key, () => r);
                    // EA naming uses lowercase hex and no .xml extension; group 0, instance 255,
                    // type 1 gives "0x00000000!0x00000000000000ff.0x00000001".
                    if (UseEANaming) fileName = $"0x{r.Key.Group:x8}!0x{r.Key.Instance:x16}.0x{r.Key.Type:x8}";
                    else fileName = $"{fileName}.xml";
                    var filePath = Path.Combine(exportFolder, fileName);

                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    // The target folder is created per resource, as needed, since subfolders
                    // differ by type.
                    FileUtil.CreateDirectory(exportFolder);
                    var buffer = Encoding.UTF8.GetBytes(((XmlResource)r).XmlText);
                    // Any exception while writing reaches the ExtractTuning or ExtractSimData
                    // wrapper, which logs it and moves on to the next resource.
                    using (var writer = File.Create(filePath, buffer.Length, FileOptions.WriteThrough | FileOptions.Asynchronous))
                    {
                        writer.SetLength(buffer.Length);
                        writer.Write(buffer, 0, buffer.Length);
                        if (!UseSubfolders) show = filePath;
                    }
                });
                UserFileUtil.ShowFile(show);
            }
        }

        private bool CanExecuteExportCommand()
        {
            return true;
        }

        private bool CanExecuteExportCurrentCommand()
        {
            return true;
        }

        /// <summary>
        /// Adds the chosen resources to the open project's package instead of writing files.
        /// </summary>
        private void ExecuteExportCurrentCommand()
        {
            var win = this.window;
            var doc = AppModel.Instance.CurrentDocument;
            // Without an open document and warehouse, the user is asked to load a project; if
            // loading fails the export is abandoned.
            if (doc == null || doc.Warehouse is null)
            {
                if (!win.LoadProject(""))
                    return;
                this.window.Minimize();
            }
            ProcessExportPackage((r) =>
            {
                // The callback runs inside the loading task, so the package change is marshalled
                // to the window's thread; each resource is stored Zlib-compressed.
                this.window.BeginInvoke(() =>
                {
                    AppModel.Instance.CurrentDocument.Warehouse.Package.Add(r, DBPFCompressionType.Zlib);
                });
            });
        }

        /// <summary>
        /// Declared async void, so callers continue without waiting for the export. The action
        /// receives each extracted tuning resource and then its SimData, if found.
        /// </summary>
        private async void ProcessExportPackage(Action<PackedResource> action)
        {
            var resources = new TuningResourceBase[0];
            await this.window.BeginLoading(Strings.menu_tools_export_tuning, () =>
             {
                 // ExportAll picks the whole list; otherwise only SelectedItems is exported.
                 var chosen = ExportAll ? Items : SelectedItems;
                 // References are de-duplicated on type plus instance, keeping the first, so two
                 // rows with key "buff:123" export once. Wait blocks the loading task until every
                 // resource has been handed to the action.
                 CombinedTuning.ExtractTuningResources2(chosen.Select(x => x.Item).GroupBy(x => x.Type + ":" + x.Instance).Select(x => x.First()).ToArray(), true, IncludeClass, (r) =>
                 {
                     ExtractTuning(action, r);
                     ExtractSimData(action, r);
                 }).Wait();
             });
        }

        /// <summary>
        /// Runs the action for one tuning resource; failures are logged so the remaining resources
        /// still export.
        /// </summary>
        private static void ExtractTuning(Action<PackedResource> action, TuningResourceBase r)
        {
            try
            {
                action(r);
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
            }
        }

        /// <summary>
        /// Looks up SimData for a tuning resource and passes it to the action; lookup or action
        /// failures are logged and skipped.
        /// </summary>
        private void ExtractSimData(Action<PackedResource> action, TuningResourceBase r)
        {
            try
            {
                IResourceHandle handle = null;
                if (r.Type != null)
                {
                    // First try uses as group the 24-bit FNV hash of the type name with dots
                    // turned into underscores, so type "a.b" is hashed as "a_b".
                    handle = this.game.Find(SolneNia.Data.IO.Tuning.SimDataResource.Type, SolneNia.Data.Util.FNV.Hash24(r.Type.Replace(".", "_")), r.Key.Instance);
                }
                if (handle == null)
                {
                    // Falls back to matching on type and instance only when the type is null or
                    // the hashed lookup finds nothing.
                    handle = this.game.Find(SolneNia.Data.IO.Tuning.SimDataResource.Type, r.Key.Instance);
                }
                if (handle != null)
                {
                    var sd = handle.Data<SimDataResource>();
                    action(sd);
                }
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
            }
        }

        /// <summary>
        /// Raising Filtered as well makes bound lists re-read the filtered sequence.
        /// </summary>
        public string Filter
        {
            get { return filter; }
            set
            {
                if (string.Equals(filter, value, StringComparison.Ordinal))
                    return;
                filter = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Filter));
                OnPropertyChanged(nameof(Filtered));
            }
        }

        public IEnumerable<TuningExportItemViewModel> Filtered
        {
            get
            {
                IEnumerable<TuningExportItemViewModel> filtered = Items;
                if (!string.IsNullOrEmpty(Filter))
                {
                    // The filter is lowercased and split on spaces; a term starting with "s4" is
                    // cut to its text after the last underscore, so "S4_0000_ABC" becomes "abc".
                    // Terms that are empty or all zeros are dropped, so a filter of only zeros
                    // matches no rows. A row passes if any remaining term occurs in its lowercased
                    // SearchText.
                    filtered = filtered.Where(x => Filter.ToLower().Split(' ').Select(y => y.StartsWith("s4") ? y.Split('_').Last() : y).Where(y => y.Any(z => z != '0')).Any(y => x.SearchText.ToLower().Contains(y)));
                }
                return filtered;
            }
        }

        /// <summary>
        /// Writes the three export options back to settings whenever their properties change,
        /// saving only when the stored value differs.
        /// </summary>
        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == "IncludeClass")
            {
                if (AppModel.Instance.Settings.TuningPreferences.IncludeClassNamesInComments != IncludeClass)
                {
                    AppModel.Instance.Settings.TuningPreferences.IncludeClassNamesInComments = IncludeClass;
                    AppModel.Instance.Settings.Save();
                }
            }
            else if (propertyName == "UseEANaming") {
                if (AppModel.Instance.Settings.TuningPreferences.ExtractUseEANaming != UseEANaming)
                {
                    AppModel.Instance.Settings.TuningPreferences.ExtractUseEANaming = UseEANaming;
                    AppModel.Instance.Settings.Save();
                }
            }
            else if (propertyName == "UseSubfolders")
            {
                if (AppModel.Instance.Settings.TuningPreferences.ExtractUseSubfolders != UseSubfolders)
                {
                    AppModel.Instance.Settings.TuningPreferences.ExtractUseSubfolders = UseSubfolders;
                    AppModel.Instance.Settings.Save();
                }
            }
        }

        private Sims4FileTable filetable;
        private IResourceProvider game;

        private ObservableCollection<TuningExportItemViewModel> selectedItems;
        public ObservableCollection<TuningExportItemViewModel> SelectedItems
        {
            get { return selectedItems; }
            set
            {
                if (Equals(selectedItems, value))
                    return;
                selectedItems = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedItems));
            }
        }

        private ObservableCollection<TuningExportItemViewModel> items;
        /// <summary>
        /// Replacing Items also raises Filtered, since the filtered view is drawn from Items;
        /// adding rows to the existing collection does not.
        /// </summary>
        public ObservableCollection<TuningExportItemViewModel> Items
        {
            get { return items; }
            set
            {
                if (Equals(items, value))
                    return;
                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Filtered));
                OnPropertyChanged(nameof(Items));
            }
        }

        private ICommand exportCommand;
        public ICommand ExportCommand
        {
            get { return exportCommand; }
            set
            {
                if (Equals(exportCommand, value))
                    return;
                exportCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ExportCommand));
            }
        }

        private ICommand exportCurrentCommand;
        public ICommand ExportCurrentCommand
        {
            get { return exportCurrentCommand; }
            set
            {
                if (Equals(exportCurrentCommand, value))
                    return;
                exportCurrentCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ExportCurrentCommand));
            }
        }

        private bool includeClass;
        public bool IncludeClass
        {
            get { return includeClass; }
            set
            {
                if (this.includeClass == value)
                    return;
                this.includeClass = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(IncludeClass));
            }
        }

        private bool _useEaNaming;
        public bool UseEANaming
        {
            get { return _useEaNaming; }
            set
            {
                if (this._useEaNaming == value)
                    return;
                this._useEaNaming = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(UseEANaming));
            }
        }

        private bool _useSubfolders;
        public bool UseSubfolders
        {
            get { return _useSubfolders; }
            set
            {
                if (this._useSubfolders == value)
                    return;
                this._useSubfolders = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(UseSubfolders));
            }
        }

        private bool _exportAll;
        public bool ExportAll
        {
            get { return _exportAll; }
            set
            {
                if (this._exportAll == value)
                    return;
                this._exportAll = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(ExportAll));
                // ExportSelected is derived from ExportAll, so it is notified here.
                this.OnPropertyChanged(nameof(ExportSelected));
            }
        }

        /// <summary>
        /// Always the inverse of ExportAll.
        /// </summary>
        public bool ExportSelected
        {
            get { return !ExportAll; }
        }

    }



}
