/*
 * Backs the tuning editor view for one studio document. It mirrors the package's tuning entries
 * into Items, keeping only those whose class (or name, when the class is null) matches a loaded
 * description, and it follows package add and remove events to stay in sync. Changing the
 * description source reloads Descriptions and re-raises SelectedItem; the PropertyChanged override
 * then builds and loads a TuningDocumentModel for the selection. Edits to that document flow back
 * through OnDocumentChanged into the item's tuning XML and, when client binary export is on, into
 * its SimData. SelectedItem reads as null until Init has run.
 */
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.Util;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Models.Document;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Xml.Linq;
using SolneNia.Core;

namespace SolneNia.TuningEditor.Models
{
    public class TuningEditorModel : ViewModelBase, IDisposable, IStudioView, IInitialize
    {
        private TuningDocumentModel _document;
        private ObservableCollection<TuningEditorItem> _items;
        private string _selectedTDescSource;
        private StudioDocumentModel _studioDocument;
        private ICommand _addTuning;
        private ICommand _extractTuning;
        private ICommand _deleteTuning;
        private ICommand _renameTuning;
        private ICommand _duplicateTuning;
        private bool _initialized;
        /// <summary>
        /// Static, so Init calls from every editor instance are serialized around the shared
        /// reference repository setup.
        /// </summary>
        private static object initLock = new object();
        /// <summary>
        /// Backing field for SelectedItem; the getter hides it until Initialized is true.
        /// </summary>
        private TuningEditorItem selectedItem;

        private ObservableCollection<TuningRootDescriptionModel> _descriptions;

        public string Title => "Tuning Editor";

        public int SortOrder => 50;

        public string SelectedTDescSource
        {
            get => _selectedTDescSource;
            set
            {
                if (string.Equals(_selectedTDescSource, value, StringComparison.Ordinal))
                    return;

                _selectedTDescSource = value;
                IsChanged = true;
                // Raising this runs the override below, which reloads the classes and rebuilds the
                // document for the current selection.
                OnPropertyChanged(nameof(SelectedTDescSource));
            }
        }

        public IEnumerable<string> TDescSources => TuningEditorData.TDescSource.Sources;


        /// <summary>
        /// Points the shared description source at the selected path, then replaces Descriptions
        /// with one entry per loaded class. If the source has no repository after that,
        /// Descriptions keeps its old contents. Items already in the list are not filtered again
        /// here.
        /// </summary>
        public void LoadClasses()
        {
            TuningEditorData.TDescSource.SourcePath = SelectedTDescSource;

            if (TuningEditorData.TDescSource.Repository == null)
                return;

            IEnumerable<TuningRootDescriptionModel> entries = TuningEditorData.TDescSource.Repository.LoadedClasses.Select(x => new TuningRootDescriptionModel(x.Name, x.Path));

            Descriptions.Clear();
            foreach (TuningRootDescriptionModel entry in entries)
                Descriptions.Add(entry);

            // Descriptions is the same collection object, so its setter never runs here; Loaded
            // has to be raised by hand.
            OnPropertyChanged(nameof(Loaded));
        }

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // Every property notification passes through here, so notifications also act as
            // triggers for loading classes and documents.
            switch (propertyName)
            {
                case nameof(SelectedItem):
                    // The getter returns null before Init, so no document is built until
                    // Initialized re-raises SelectedItem. A null selection leaves Document as it
                    // is.
                    if (SelectedItem != null)
                    {
                        string itemClass = SelectedItem?.TuningResource?.Class;
                        string itemModule = selectedItem?.TuningResource?.Name;
                        // Items with a class are matched on the class name, items without one on
                        // the resource name. For example, Class null and Name "x" needs a
                        // description named "x".
                        TuningRootDescriptionModel tuningDescription = itemClass == null ? Descriptions.FirstOrDefault(x => x.Name == itemModule) : Descriptions.FirstOrDefault(x => x.Name == itemClass);
                        if (tuningDescription != null)
                        {
                            TuningDocumentModel document = new TuningDocumentModel(StudioDocument.Window, tuningDescription.TuningDescription)
                            {
                                DocumentSource = new TuningEditorItemSource(SelectedItem)
                            };

                            // The document is loaded before it is assigned, so the Document setter
                            // subscribes OnDocumentChanged only to a fully loaded model.
                            document.LoadDocument();
                            Document = document;
                        }
                        else
                            Document = null;
                    }
                    break;
                case nameof(Document):
                    OnPropertyChanged(nameof(HasDocument));
                    break;
                case nameof(SelectedTDescSource):
                    LoadClasses();
                    // Re-raising SelectedItem rebuilds the open document against the newly loaded
                    // descriptions.
                    OnPropertyChanged(nameof(SelectedItem));
                    break;
            }
        }

        public bool HasDocument => Document != null;

        /// <summary>
        /// Assigning null through the Document setter also unsubscribes OnDocumentChanged from the
        /// current document.
        /// </summary>
        public void Dispose()
        {
            Items.CollectionChanged -= Items_CollectionChanged;
            Items.Clear();
            Document = null;
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        public StudioDocumentModel StudioDocument
        {
            get => _studioDocument;
            private set
            {
                if (Equals(_studioDocument, value))
                    return;

                _studioDocument = value;
                IsChanged = true;
                OnPropertyChanged(nameof(StudioDocument));
            }
        }

        /// <summary>
        /// Order matters here. Descriptions must exist before SelectedTDescSource is set, because
        /// that notification runs LoadClasses. Classes must also be loaded before AddTuningItems,
        /// which drops entries that have no matching description.
        /// </summary>
        public TuningEditorModel(StudioDocumentModel document)
        {
            StudioDocument = document;
            Descriptions = new ObservableCollection<TuningRootDescriptionModel>();
            Items = new ObservableCollection<TuningEditorItem>();

            SelectedTDescSource = TuningEditorData.TDescSource.SourcePath;
            // The explicit run loads classes even when the setter above returned early because the
            // source path equalled the initial null value.
            LoadClassesCommand = new GenericUserCommand(() => LoadClasses());
            LoadClassesCommand.Execute(null);

            IEnumerable<IDBPFResourcePointer> entries = StudioDocument.Package.Entries;
            AddTuningItems(entries);

            // Subscribing after the initial scan means only later additions and removals reach
            // Package_CollectionChanged, so nothing is added twice.
            StudioDocument.Package.CollectionChanged += Package_CollectionChanged;
            Items.CollectionChanged += Items_CollectionChanged;

            ExtractTuning = new GenericUserCommand(async () =>
            {
                TuningMetadata[] tuningItems = await GetTuningItems();
                // GetTuningItems yields null when reading the game file table failed, and then no
                // dialog opens.
                if (tuningItems != null)
                    StudioDocument.Window.ShowExtractTuningDialog(tuningItems);
            });

            // Acts on the command parameter when it is a TuningEditorItem, and otherwise on the
            // current selection. It removes whichever of the tuning and SimData resources exist,
            // then removes the item.
            DeleteTuning = new GenericUserCommand(x => (x ?? SelectedItem) != null, x =>
            {
                TuningEditorItem selectedItem = x as TuningEditorItem ?? SelectedItem;
                TuningResourceBase res = selectedItem.TuningResource;
                SimDataResource simdata = selectedItem.SimData;

                if (res is not null)
                    StudioDocument.Package.Remove(res);
                if (simdata is not null)
                    StudioDocument.Package.Remove(simdata);

                Items.Remove(selectedItem);
            });

            RenameTuning = new GenericUserCommand(y => (y ?? SelectedItem) != null, async y =>
            {
                TuningEditorItem selected_item = y as TuningEditorItem ?? SelectedItem;
                string response = await StudioDocument.Window.Prompt("Rename tuning...", selected_item.DisplayName);
                // A cancelled prompt returns null, and an unchanged name means there is nothing to
                // do.
                if (response == selected_item.DisplayName || response == null)
                    return;

                // Names must be unique among displayed items, because the instance id is derived
                // from the name alone.
                if (Items.Any(x => x.DisplayName == response))
                {
                    StudioDocument.Window.Alert($"{response} is already used by another tuning. Please choose a different name.");
                    return;
                }

                // The new id is the 64-bit FNV hash of the name with its highest bit forced on.
                // Every renamed id therefore has that bit set.
                ulong instance = FNV.Hash64(response) | 0x8000_0000_0000_0000;

                var res = selected_item.TuningResource;
                // The old id is kept so that references still pointing at it can be found in the
                // other items below.
                ulong? oldInstance = res.TuningId;
                var simdata = selected_item.SimData;

                if (res is not null)
                {
                    // The resource is removed before its name and id change and is added back
                    // afterwards, zlib-compressed, under the new values.
                    StudioDocument.Package.Remove(res);

                    res.Name = response;
                    res.TuningId = instance;

                    StudioDocument.Package.Add(res, DBPFCompressionType.Zlib);
                }

                //same for simdata
                if (simdata is not null)
                {
                    StudioDocument.Package.Remove(simdata);

                    simdata.Name = response;
                    // The SimData entry shares the tuning's new instance so the pair stays linked.
                    simdata.Key.Instance = instance;

                    StudioDocument.Package.Add(simdata, DBPFCompressionType.Zlib);
                }

                // Every other item whose Class has a description is loaded as a document. Tunable
                // references whose selected instance string equals the old id are repointed at the
                // renamed resource, and that item's XML is saved again. Ids are compared as
                // decimal strings from ulong.ToString. Items matched only by name are skipped
                // here.
                string root_refs = "";
                foreach (var root in Items.Where(x => x != selected_item))
                {
                    var root_desc = Descriptions.FirstOrDefault(x => x.Name == root?.TuningResource?.Class);
                    if (root_desc == null)
                        continue;

                    var document = new TuningDocumentModel(StudioDocument.Window, root_desc.TuningDescription)
                    {
                        DocumentSource = new TuningEditorItemSource(root)
                    };
                    document.LoadDocument();
                    var refs = document.Descendants().OfType<TunableReferenceModel>().Select(reference => new { model = reference, sel = reference.SelectedItem }).Where(a => a.sel?.Instance == oldInstance.ToString()).Select(a => a.model).ToArray();
                    if (refs.Any())
                    {
                        // Collects one line per updated item, such as "Foo: 3", and shows them all
                        // together at the end.
                        root_refs += $"{root.DisplayName}: {refs.Count()}{Environment.NewLine}";

                        foreach (var refItem in refs)
                        {
                            refItem.SelectedItem = new TuningReference { Instance = res.TuningId.ToString(), Name = res.Name };
                        }
                        root.TuningResource.XmlText = document.SaveDocument().ToString();
                    }
                }

                if (!string.IsNullOrWhiteSpace(root_refs))
                    StudioDocument.Window.ShowInfo($"{root_refs}", "References Updated:");
            });

            // Works like rename, but it adds copies of the resources under the new name and id.
            // The originals and any references to them are left unchanged.
            DuplicateTuning = new GenericUserCommand(x => (x ?? SelectedItem) != null, async y =>
            {
                TuningEditorItem selected_item = y as TuningEditorItem ?? SelectedItem;
                string response = await StudioDocument.Window.Prompt("Duplicate tuning...", selected_item.DisplayName);
                if (response == selected_item.DisplayName || response == null)
                    return;

                if (Items.Any(x => x.DisplayName == response))
                {
                    StudioDocument.Window.Alert($"{response} is already used by another tuning. Please choose a different name.");
                    return;
                }

                var res = selected_item.TuningResource;
                ulong instance = FNV.Hash64(response) | 0x8000_0000_0000_0000;
                var simdata = selected_item.SimData;

                if (res is not null)
                {
                    res = res.Copy();

                    res.Name = response;
                    res.TuningId = instance;

                    StudioDocument.Package.Add(res, DBPFCompressionType.Zlib);
                }

                if (simdata is not null)
                {
                    simdata = simdata.Copy();
                    simdata.Name = response;
                    simdata.Key.Instance = instance;

                    StudioDocument.Package.Add(simdata, DBPFCompressionType.Zlib);
                }
            });

            AddTuning = new GenericUserCommand(async () =>
            {
                // Fragment descriptions are not offered as roots for a new tuning.
                var vm = new NewTuningDocumentViewModel(Descriptions.Where(x => !x.IsFragment));
                await StudioDocument.Window.AddTuningDialog(vm);
                string tuningName = vm.Name;
                if (string.IsNullOrWhiteSpace(tuningName))
                    return;

                if (Items.Any(x => x.DisplayName == tuningName))
                {
                    StudioDocument.Window.Alert($"{tuningName} is already used by another tuning. Please choose a different name.");
                    return;
                }

                uint typeId = TuningResourceBase.GetTypeId(vm.SelectedClass.Type);
                // The second argument is passed as true here, unlike the explicit high-bit OR used
                // by rename and duplicate.
                ulong instance = FNV.Hash64(tuningName, true);
                ResourceKey resKey = new ResourceKey(typeId, CloneEngine.GroupHighBit, instance);

                // TuningResource's own type gets group 0; other tuning types keep
                // CloneEngine.GroupHighBit.
                if (typeId == TuningResource.Type)
                    resKey.Group = 0;

                TuningResourceBase resource = (TuningResourceBase)WarehouseResourceClassMap.Instance.GetResourceInstance(resKey);
                TuningDocumentModel doc = new TuningDocumentModel(StudioDocument.Window, vm.SelectedClass.TuningDescription);
                // When the root is an instance element, its name and id are set so the saved XML
                // carries them.
                if (doc.Root is InstanceElementModel element)
                {
                    element.InstanceName = tuningName;
                    element.Instance = instance;
                }

                // The new resource starts with the serialized form of a freshly created document
                // for the chosen class.
                XDocument xDocument = doc.SaveDocument();
                resource.XmlText = xDocument.ToString();
                StudioDocument.Package.Add(resource, DBPFCompressionType.Zlib);
            });
        }

        /// <summary>
        /// Runs the query inside the window's loading wrapper and orders the items by GroupId. On
        /// failure, the exception is logged and shown through BeginInvoke, and null is returned.
        /// </summary>
        public async Task<TuningMetadata[]> GetTuningItems()
        {
            TuningMetadata[] tuning_items = null;
            var window = StudioDocument.Window;

            await window.BeginLoading(Strings.cas_tools_tuning_extractor_processing, () =>
            {
                try
                {
                    tuning_items = AppModel.Instance.GameFileTable.TuningItems.OrderBy(x => x.GroupId).ToArray();
                }
                catch (Exception ex)
                {
                    BRADATOLog.Instance.Log(ex);
                    window.BeginInvoke(() =>
                    {
                        window.ShowException(ex);
                    });
                }
            });

            return tuning_items;
        }

        /// <summary>
        /// Each command property follows the same setter pattern: an equal value is ignored,
        /// otherwise IsChanged is marked and a notification is raised.
        /// </summary>
        public ICommand AddTuning
        {
            get => _addTuning;
            set
            {
                if (Equals(_addTuning, value))
                    return;

                _addTuning = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AddTuning));
            }
        }

        public ICommand ExtractTuning
        {
            get => _extractTuning;
            set
            {
                if (Equals(_extractTuning, value))
                    return;

                _extractTuning = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ExtractTuning));
            }
        }
        public ICommand DeleteTuning
        {
            get => _deleteTuning;
            set
            {
                if (Equals(_deleteTuning, value))
                    return;

                _deleteTuning = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DeleteTuning));
            }
        }
        public ICommand RenameTuning
        {
            get => _renameTuning;
            set
            {
                if (Equals(_renameTuning, value))
                    return;

                _renameTuning = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RenameTuning));
            }
        }
        public ICommand DuplicateTuning
        {
            get => _duplicateTuning;
            set
            {
                if (Equals(_duplicateTuning, value))
                    return;

                _duplicateTuning = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DuplicateTuning));
            }
        }
        /// <summary>
        /// Only entries of a tuning type are considered. An entry is listed when its class, or its
        /// name if the class is null, matches a loaded description, so nothing is added while
        /// Descriptions is empty.
        /// </summary>
        private void AddTuningItems(IEnumerable<IDBPFResourcePointer> entries)
        {
            foreach (IDBPFResourcePointer ptr in entries)
            {
                if (WarehouseResourceViewModelBase.TuningResourceTypes.Contains(ptr.Type))
                {
                    TuningEditorItem item = new TuningEditorItem(this, ptr);
                    string tc = item.TuningResource.Class ?? item.TuningResource.Name;

                    if (tc != null && Descriptions.Any(x => x.Name == tc))
                        Items.Add(item);
                }
            }
        }

        public bool Initialized
        {
            get => _initialized;
            set
            {
                if (_initialized == value)
                    return;

                _initialized = value;
                IsChanged = true;

                // SelectedItem is raised first because its getter starts returning the stored
                // selection once this flag is true, which lets the override load the document.
                OnPropertyChanged(nameof(SelectedItem));
                OnPropertyChanged(nameof(Initialized));
            }
        }

        public void Init()
        {
            // The early return skips the lock once initialization is done. Otherwise the shared
            // lazy reference repository is initialized before the flag flips.
            if (Initialized)
                return;

            lock (initLock)
            {
                TuningEditorData.LazyTuningReferenceRepository.Value.Init();
                Initialized = true;
            }
        }

        private void Package_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // New pointers pass through the same description filter as the initial scan.
            if (e.NewItems != null)
            {
                AddTuningItems(e.NewItems.OfType<IDBPFResourcePointer>());
            }

            if (e.OldItems != null)
            {
                foreach (IDBPFResourcePointer ptr in e.OldItems.OfType<IDBPFResourcePointer>())
                {
                    // Interface operands make == a reference comparison, so only the item holding
                    // that exact pointer is removed.
                    TuningEditorItem item = Items.FirstOrDefault(x => x.Pointer == ptr);
                    if (item != null)
                        Items.Remove(item);
                }
            }
        }

        public ObservableCollection<TuningRootDescriptionModel> Descriptions
        {
            get => _descriptions;
            set
            {
                if (Equals(_descriptions, value))
                    return;

                _descriptions = value;
                IsChanged = true;
                // Loaded is derived from Descriptions, so replacing the collection must refresh
                // it.
                OnPropertyChanged(nameof(Loaded));
                OnPropertyChanged(nameof(Descriptions));
            }
        }

        public TuningDocumentModel Document
        {
            get => _document;
            set
            {
                if (_document == value)
                    return;

                // The subscription moves from the old document to the new one, so only the current
                // document writes back into resources.
                if (_document != null)
                    _document.DocumentChanged -= OnDocumentChanged;

                _document = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HasDocument));
                OnPropertyChanged(nameof(Document));

                if (_document != null)
                    _document.DocumentChanged += OnDocumentChanged;
            }
        }
        /// <summary>
        /// Writes the edited document back into the selected item's resources. It does nothing when
        /// the selection has no tuning key.
        /// </summary>
        private void OnDocumentChanged(object sender, EventArgs e)
        {
            IResourceKey key = SelectedItem?.TuningResource?.Key;
            if (key == null)
                return;
            // With client binary export on, a missing SimData is created with the SimData type,
            // group 0 and the tuning's instance. It is then filled with the exported XML and moved
            // to the root's SimDataGroup.
            if(Document.Root.ExportClientBinary)
            {
                SimDataResource simdata = SelectedItem.SimData;
                //make sure there's a simdata resource
                if (simdata is null)
                {
                    simdata = new SimDataResource(new ResourceKey(SimDataResource.Type, 0, key.Instance));
                    StudioDocument.Package.Add(simdata, DBPFCompressionType.Zlib);
                }
                
                //save to xml
                using (var ms = new MemoryStream())
                using (var reader = new StreamReader(ms))
                {
                    Document.ExportClientBinary().Save(ms);
                    // The stream is rewound so the reader reads from the start of what Save wrote.
                    ms.Position = 0;
                    simdata.XmlText = reader.ReadToEnd();
                }
                ITuningRoot root = Document.Root as ITuningRoot;
                simdata.Key.Group = root.SimDataGroup;
            }

            // The tuning XML is refreshed whether or not SimData was written.
            var res = SelectedItem.TuningResource;
            if (res != null)
            {
                //save to xml
                using (var ms = new MemoryStream())
                using (var reader = new StreamReader(ms))
                {
                    Document.SaveDocument().Save(ms);
                    ms.Position = 0;

                    res.XmlText = reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// True once at least one description is loaded.
        /// </summary>
        public bool Loaded => Descriptions.Any();

        public ICommand LoadClassesCommand { get; }
        public ObservableCollection<TuningEditorItem> Items
        {
            get => _items;
            set
            {
                if (Equals(_items, value))
                    return;

                _items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }
        public TuningEditorItem SelectedItem
        {
            get
            {
                // Bound views see no selection until Init completes, which keeps document loading
                // from running before the reference repository is ready.
                if (!Initialized)
                    return null;

                return selectedItem;
            }
            set
            {
                if (Equals(selectedItem, value))
                    return;

                selectedItem = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedItem));
            }
        }
    }
}
