/*
 * Provides the view models behind the game-text picker. StringPickerViewModel pairs two lists and
 * forwards its selection, items and filter text to whichever list is the selected mode. The local
 * list is built from the current warehouse package's string table through a StringTableManager;
 * the global list draws named entries from the shared string repository. Both derive from
 * EditorPickerViewModel, where a FilterText change reruns the subclass's FindItems and refills
 * FilteredItems, which is what the picker shows. Local entries read and write their text through
 * the owning list's manager, and the local list can add and delete strings.
 * CASReferencePickerViewModel applies the same search to CAS part references.
 */
using SolneNia.Data.IO.Locale;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.TuningEditor.Data;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Tools;
using SolneNia.ViewModels.Warehouse;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class LocalStringPickerItemViewModel : ViewModelBase, ITuningReferenceItem
    {
        /// <summary>
        /// Held weakly, so an item does not keep its owning list alive. Table yields null once that
        /// list has been collected.
        /// </summary>
        private readonly System.WeakReference table;

        private uint key;
        public uint Key
        {
            get => key;
            set
            {
                if (key == value) return;
                key = value;
                IsChanged = true;
                // Instance and Name are explicit interface members, so their notifications use the
                // fully qualified member names. A new key changes both the key text and the
                // looked-up string, which is why several names are raised.
                OnPropertyChanged(nameof(KeyText));
                OnPropertyChanged("SolneNia.TuningEditor.Data.ITuningReferenceItem.Instance");
                OnPropertyChanged(nameof(Value));
                OnPropertyChanged("SolneNia.TuningEditor.Data.ITuningReferenceItem.Name");
                OnPropertyChanged(nameof(Key));
            }
        }

        /// <summary>
        /// For example, key 43981 gives "0x0000ABCD".
        /// </summary>
        public string KeyText => $"0x{Key:X8}";

        public LocalStringPickerViewModel Table => table?.Target as LocalStringPickerViewModel;

        public LocalStringPickerItemViewModel(LocalStringPickerViewModel tbl, uint key)
        {
            table = new System.WeakReference(tbl);
            Key = key;
        }

        public string Value
        {
            // Text is read through the manager by key but written for the locale selected in the
            // owning list. Edits therefore land in whatever language that list currently shows.
            get => Table.Manager.LocalizeString(Key);
            set
            {
                if (string.Equals(Value, value, System.StringComparison.Ordinal)) return;
                Table.Manager.SetString(Key, value, Table.SelectedLanguageOption.Locale);
                OnPropertyChanged(nameof(Value));
                IsChanged = true;
                OnPropertyChanged("SolneNia.TuningEditor.Data.ITuningReferenceItem.Name");
            }
        }

        /// <summary>
        /// Name is just Value seen through the interface, so setting it writes the string through
        /// the manager.
        /// </summary>
        string ITuningReferenceItem.Name
        {
            get => Value;
            set
            {
                if(string.Equals(((ITuningReferenceItem)this).Name, value, System.StringComparison.Ordinal)) return;
                Value = value; 
                OnPropertyChanged(nameof(ITuningReferenceItem.Name));
                IsChanged = true;
                OnPropertyChanged("SolneNia.TuningEditor.Data.ITuningReferenceItem.Name");
            }
        }

        /// <summary>
        /// The instance text is the key formatted as eight hex digits.
        /// </summary>
        string ITuningReferenceItem.Instance
        {
            get => KeyText;
            set
            {
                if (string.Equals(((ITuningReferenceItem)this).Instance, value, System.StringComparison.Ordinal)) return;
                IsChanged = true;
                OnPropertyChanged("SolneNia.TuningEditor.Data.ITuningReferenceItem.Instance");
            }
        }
    }
    public class LocalStringPickerViewModel : EditorPickerViewModel<ITuningReferenceItem>, System.IDisposable
    {
        private SolneNia.Data.IO.Locale.StringTableManager manager;

        /// <summary>
        /// The current selection viewed as a local item; null when nothing is selected.
        /// </summary>
        public LocalStringPickerItemViewModel SelectedString => (LocalStringPickerItemViewModel)SelectedItem;

        public SolneNia.Data.IO.Locale.StringTableManager Manager
        {
            get => manager;
            set
            {
                if (Equals(manager, value)) return;
                manager = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Manager));
            }
        }

        /// <summary>
        /// Looked up from the app's current document on every read, not stored.
        /// </summary>
        public WarehousePackageViewModel Document => AppModel.Instance.CurrentDocument.Warehouse;

        private ObservableCollection<LocalStringPickerItemViewModel> strings;
        public ObservableCollection<LocalStringPickerItemViewModel> Strings
        {
            get => strings;
            set
            {
                if (Equals(strings, value)) return;
                strings = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Strings));
            }
        }

        private ObservableCollection<StringTableLanguageOption> languageOptions;
        public ObservableCollection<StringTableLanguageOption> LanguageOptions
        {
            get => languageOptions;
            set
            {
                if (Equals(languageOptions, value)) return;
                languageOptions = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LanguageOptions));
            }
        }

        private StringTableLanguageOption selectedLanguageOption;
        public StringTableLanguageOption SelectedLanguageOption
        {
            get => selectedLanguageOption;
            set
            {
                if (Equals(selectedLanguageOption, value)) return;
                selectedLanguageOption = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedLanguageOption));
            }
        }

        /// <summary>
        /// Order matters here. The manager is created and initialised before strings are listed,
        /// and there is one language option per StringTableLocale value, with the first one
        /// selected. Strings come only from the manager's selected language; when it has none, the
        /// list starts empty.
        /// </summary>
        public LocalStringPickerViewModel()
        {
            Title = "Local";
            Manager = new SolneNia.Data.IO.Locale.StringTableManager(Document.Package);
            Manager.Init();
            LanguageOptions = new ObservableCollection<StringTableLanguageOption>();
            foreach (var l in System.Enum.GetValues(typeof(StringTableLocale)).OfType<StringTableLocale>())
            {
                LanguageOptions.Add(new StringTableLanguageOption(l));
            }
            SelectedLanguageOption = LanguageOptions.FirstOrDefault();
            Strings = new ObservableCollection<LocalStringPickerItemViewModel>();
            if (Manager.SelectedLanguage != null)
            {
                foreach (var entry in Manager.SelectedLanguage.StringTable.Entries)
                {
                    Strings.Add(new LocalStringPickerItemViewModel(this, entry.Key));
                }
            }
            AddStringCommand = new GenericUserCommand(() =>
            {
                // The key is a 32-bit FNV hash of the date text, a random number and the tick
                // count, so that it varies from click to click.
                var key = FNV.Hash32(System.DateTime.Now.ToLongDateString() + new System.Random().NextDouble().ToString() + System.Environment.TickCount.ToString());
                var str = new LocalStringPickerItemViewModel(this, key);
                // Setting Value writes "<new string>" through the manager for the selected locale
                // before the item is added. The add then reaches FilteredItems through the
                // collection handler, provided it matches the filter.
                str.Value = "<new string>";
                Strings.Add(str);
                SelectedItem = str;
            });
            // Hooked only after the initial fill, so the entries loaded above reach FilteredItems
            // only through a later Search. StringPickerViewModel triggers one by setting
            // FilterText to an empty string.
            Strings.CollectionChanged += Strings_CollectionChanged;

            DeleteStringCommand = new GenericUserCommand(() => SelectedItem != null, () =>
            {
                var target = this.SelectedString;
                if (target != null)
                {
                    // The manager is called with a null value and a null locale for the key.
                    // Removing the item from Strings then drops it from FilteredItems through the
                    // handler.
                    Manager.SetString(target.Key, null, null);
                    Strings.Remove(target);
                }
            });
        }

        /// <summary>
        /// Keeps FilteredItems in step with edits to Strings without a full search. Added items
        /// appear only if they match the current filter text; removed items are dropped if present.
        /// </summary>
        private void Strings_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (var parm in e.NewItems.OfType<LocalStringPickerItemViewModel>())
                {
                    if (FilterMethod(parm, FilterText))
                    {
                        FilteredItems.Add(parm);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (var parm in e.OldItems.OfType<LocalStringPickerItemViewModel>())
                {
                    if (FilteredItems.Contains(parm))
                    {
                        FilteredItems.Remove(parm);
                    }
                }
            }
        }

        private System.Windows.Input.ICommand addStringCommand;
        public System.Windows.Input.ICommand AddStringCommand
        {
            get => addStringCommand;
            set
            {
                if (Equals(addStringCommand, value)) return;
                addStringCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AddStringCommand));
            }
        }

        private System.Windows.Input.ICommand deleteStringCommand;
        public System.Windows.Input.ICommand DeleteStringCommand
        {
            get => deleteStringCommand;
            set
            {
                if (Equals(deleteStringCommand, value)) return;
                deleteStringCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DeleteStringCommand));
            }
        }

        /// <summary>
        /// Case-insensitive substring test on the item's text; text that is null never matches. For
        /// example, "Hello" matches the query "ELL".
        /// </summary>
        private bool FilterMethod(LocalStringPickerItemViewModel x, string query) => x.Value?.ToLower().Contains(query.ToLower()) ?? false;

        protected override IEnumerable<ITuningReferenceItem> FindItems(string query)
        {
            var items = (IEnumerable<LocalStringPickerItemViewModel>)Strings;
            // An empty query returns the live Strings collection itself; otherwise a snapshot
            // array is returned.
            if (string.IsNullOrEmpty(query))
            {
                return items;
            }
            return items.Where(x => { return FilterMethod(x, query); }).ToArray();
        }

        public void Dispose()
        {
            // Unhooks the handler attached in the constructor.
            Strings.CollectionChanged -= Strings_CollectionChanged;
        }
    }
    public class GlobalStringPickerViewModel : EditorPickerViewModel<ITuningReferenceItem>
    {
        public GlobalStringPickerViewModel()
        {
            Title = "Global";
            // The field starts null, so this empty string counts as a change. It runs a first
            // search that fills FilteredItems with every named entry.
            FilterText = string.Empty;
        }

        public IStringTableRepository StringTableRepository => TuningEditorData.StringRepository;

        protected override IEnumerable<ITuningReferenceItem> FindItems(string query)
        {
            // Entries with an empty name are left out of every result.
            var items = StringTableRepository.FindAll().Where(x => !string.IsNullOrEmpty(x.Name));
            if (!string.IsNullOrEmpty(query))
            {
                // The query is lowercased and matched against the lowercased name joined to the
                // instance text as is. For example, name "Hello" with instance "0x00000012" is
                // searched as "hello0x00000012".
                return items.Where(y => { return (y.Name.ToLower() + y.Instance.ToString()).Contains(query.ToLower()); }).ToArray();
            }
            else
            {
                return items.ToArray();
            }
        }
    }
    public class StringPickerViewModel : ViewModelBase, IEditorPickerViewModel
    {
        public GlobalStringPickerViewModel Global { get; }
        public LocalStringPickerViewModel Local { get; }

        IEditorPickerViewModel selectedMode;
        public IEditorPickerViewModel SelectedMode
        {
            get => selectedMode;
            set
            {
                if (Equals(selectedMode, value)) return;
                selectedMode = value;
                IsChanged = true;
                // Bindings re-read the selection, items and filter text because they all come from
                // the newly chosen mode.
                OnPropertyChanged(nameof(SelectedItem));
                OnPropertyChanged(nameof(Items));
                OnPropertyChanged(nameof(FilterText));
                OnPropertyChanged(nameof(SelectedMode));
            }
        }

        public StringPickerViewModel()
        {
            Title = "Select game text...";
            Global = new GlobalStringPickerViewModel();
            Local = new LocalStringPickerViewModel();
            // Local must be the mode before FilterText is set below, so the empty filter goes to
            // Local and runs its first search. Global has already searched in its own constructor.
            SelectedMode = Local;
            Modes = new IEditorPickerViewModel[] { Local, Global };
            FilterText = string.Empty;
        }

        public object SelectedItem
        {
            get => SelectedMode.SelectedItem;
            set
            {
                if (Equals(SelectedItem, value)) return;
                // Forwarded to the current mode's interface setter, where a value that is not a
                // reference item becomes null.
                SelectedMode.SelectedItem = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// The current mode's FilteredItems, through its interface.
        /// </summary>
        public System.Collections.ICollection Items => SelectedMode.Items;

        public string FilterText
        {
            get => SelectedMode.FilterText;
            set
            {
                if (string.Equals(FilterText, value, System.StringComparison.Ordinal)) return;
                SelectedMode.FilterText = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FilterText));
            }
        }

        public IEnumerable<IEditorPickerViewModel> Modes { get; }
        public string Title { get; }
    }
    public abstract class EditorPickerViewModel<T> : ViewModelBase, IEditorPickerViewModel where T : class
    {
        private string title;
        public string Title
        {
            get => title;
            set
            {
                if (string.Equals(title, value, System.StringComparison.Ordinal)) return;
                title = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Title));
            }
        }

        private string filterText;
        public string FilterText
        {
            get => filterText;
            set
            {
                if (string.Equals(filterText, value, System.StringComparison.Ordinal)) return;
                filterText = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FilterText));
            }
        }

        private T selectedItem;
        public virtual T SelectedItem
        {
            get => selectedItem;
            set
            {
                if (Equals(selectedItem, value)) return;
                selectedItem = value;
                IsChanged = true;
                // The explicit interface member's full name is raised so that bindings made
                // through IEditorPickerViewModel update too.
                OnPropertyChanged("SolneNia.TuningEditor.Models.Document.Elements.IEditorPickerViewModel.SelectedItem");
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        protected abstract IEnumerable<T> FindItems(string query);

        /// <summary>
        /// The picker list is always FilteredItems, never the full result of FindItems.
        /// </summary>
        System.Collections.ICollection IEditorPickerViewModel.Items => FilteredItems;

        public ObservableCollection<T> FilteredItems { get; }

        object IEditorPickerViewModel.SelectedItem
        {
            get => SelectedItem;
            set
            {
                if (Equals(SelectedItem, value)) return;
                // A value of the wrong type is turned into null by the cast, which clears the
                // selection.
                SelectedItem = value as T;
                IsChanged = true;
                OnPropertyChanged("SolneNia.TuningEditor.Models.Document.Elements.IEditorPickerViewModel.SelectedItem");
            }
        }

        private string tooltip;
        public string Tooltip
        {
            get => tooltip;
            set
            {
                if (string.Equals(tooltip, value, System.StringComparison.Ordinal)) return;
                tooltip = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Tooltip));
            }
        }

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            switch (propertyName) {
                case nameof(FilterText):
                    // Every FilterText notification reruns the search. The setter raises one only
                    // when the text actually changes.
                    Search(FilterText);
                    break;
            }
        }

        protected EditorPickerViewModel()
        {
            FilteredItems = new ObservableCollection<T>();
        }

        public void Search(string term)
        {
            // Results are computed before the list is cleared. FilteredItems is then cleared and
            // refilled item by item, raising one collection notification per item.
            var items = FindItems(term);
            FilteredItems.Clear();
            foreach (var x in items)
            {
                FilteredItems.Add(x);
            }
        }

        private IWindow window;
        public IWindow Window
        {
            get => window;
            set
            {
                if (Equals(window, value)) return;
                window = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Window));
            }
        }
    }
    public class CASReferencePickerViewModel : EditorPickerViewModel<CASPartReference>
    {
        public CASReferencePickerViewModel()
        {
            // The field starts null, so this empty string runs the first search and fills the list
            // with every part.
            FilterText = string.Empty;
        }

        public ICASPartRepository CASRepo => TuningEditorData.CASPartRepository;

        protected override IEnumerable<CASPartReference> FindItems(string x)
        {
            // Unlike the global strings, parts are not filtered by name. The match lowercases the
            // name and the query and appends the instance's text.
            var items = CASRepo.FindAll().ToArray();
            if (!string.IsNullOrEmpty(x))
            {
                return items.Where(y => { return (y.Name.ToLower() + y.Instance.ToString()).Contains(x.ToLower()); }).ToArray();
            }
            else
            {
                return items.ToArray();
            }
        }
    }
}
