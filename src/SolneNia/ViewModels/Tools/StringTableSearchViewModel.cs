/*
 * Searches every string table in the global files and copies chosen entries into the current
 * package. Init runs BuildItemList on a worker thread, which collects one row per entry and one
 * language option per distinct locale. Init then publishes the options, selects the first one and
 * swaps in the rows. Filtered combines Items, the committed SearchText and SelectedLanguageOption,
 * and is re-announced whenever any of them changes. AddToPackageCommand writes either the
 * selection or every language of the selected keys through a StringTableManager on the document
 * package.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.Locale;
using SolneNia.Resources;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace SolneNia.ViewModels.Tools
{
    public class StringTableSearchViewModel : ViewModelBase
    {
        private List<StringTableSearchViewModelItem> _items;
        private string _searchText;
        private string _searchInput;
        private ICommand _searchCommand;
        private ICommand _addToPackageCommand;
        private bool _includeAllLanguages;
        private List<StringTableLanguageOption> _languageOptions;
        private StringTableLanguageOption _selectedLanguageOption;
        private List<StringTableLanguageOption> _builtLanguageOptions;
        private IWindow _window;
        private IEnumerable<StringTableSearchViewModelItem> _selectedItemsItems;

        /// <summary>
        /// Gets or sets the Items.
        /// </summary>
        public List<StringTableSearchViewModelItem> Items
        {
            get { return _items; }
            set
            {
                if (Equals(_items, value))
                    return;
                _items = value;
                IsChanged = true;
                // Filtered reads Items, so replacing the list must re-announce it.
                OnPropertyChanged(nameof(Filtered));
                OnPropertyChanged(nameof(Items));
            }
        }

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                if (string.Equals(_searchText, value, StringComparison.Ordinal))
                    return;
                this._searchText = value;
                IsChanged = true;
                // Only SearchText drives filtering. SearchCommand copies SearchInput into it, so
                // typing alone does not refilter.
                OnPropertyChanged(nameof(Filtered));
                OnPropertyChanged(nameof(SearchText));
            }
        }

        public string SearchInput
        {
            get { return _searchInput; }
            set
            {
                // SearchInput raises only its own change, which keeps the filtered list stable
                // while the user types.
                if (string.Equals(_searchInput, value, StringComparison.Ordinal))
                    return;
                this._searchInput = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SearchInput));
            }
        }
        public ICommand SearchCommand
        {
            get { return _searchCommand; }
            set
            {
                if (Equals(_searchCommand, value))
                    return;
                _searchCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SearchCommand));
            }
        }
        public ICommand AddToPackageCommand
        {
            get { return _addToPackageCommand; }
            set
            {
                if (Equals(_addToPackageCommand, value))
                    return;
                _addToPackageCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AddToPackageCommand));
            }
        }

        /// <summary>
        /// Gets or sets the IncludeAllLanguages.
        /// </summary>
        public bool IncludeAllLanguages
        {
            get { return _includeAllLanguages; }
            set
            {
                if (_includeAllLanguages == value)
                    return;
                _includeAllLanguages = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IncludeAllLanguages));
            }
        }

        public List<StringTableLanguageOption> LanguageOptions
        {
            get { return _languageOptions; }
            set
            {
                if (Equals(_languageOptions, value))
                    return;
                _languageOptions = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LanguageOptions));
            }
        }

        public StringTableLanguageOption SelectedLanguageOption
        {
            get { return _selectedLanguageOption; }
            set
            {
                if (Equals(_selectedLanguageOption, value))
                    return;
                _selectedLanguageOption = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Filtered));
                OnPropertyChanged(nameof(SelectedLanguageOption));
            }
        }

        public IEnumerable<StringTableSearchViewModelItem> Filtered
        {
            get
            {
                var selectedLanguageOption = SelectedLanguageOption;
                var filtered = Items.AsQueryable();
                if (!string.IsNullOrWhiteSpace(SearchText))
                {
                    // The text is split on spaces, empty pieces are dropped and the rest
                    // lowercased, so "Foo  bar" becomes foo and bar. A row matches when every term
                    // occurs in its lowercased location, or when every term occurs in its search
                    // text. Terms cannot be split between the two.
                    var terms = SearchText.Trim().Split(" ").Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.ToLower()).ToArray();
                    filtered = filtered.Where(x => terms.All(term => x.Location.ToLower().Contains(term)) || terms.All(term => x.SearchText.Contains(term)));
                }
                // An option with a negative locale applies no language filter, and any other
                // option keeps only rows with exactly that locale.
                if (selectedLanguageOption.Locale >= 0)
                {
                    filtered = filtered.Where(x => x.Language == selectedLanguageOption.Locale);
                }
                // The query is turned into an array, so each read evaluates it once against the
                // current Items.
                return filtered.ToArray();
            }
        }

        // The window this dialog is presented within.
        public IWindow Window
        {
            get { return _window; }
            set
            {
                if (Equals(_window, value))
                    return;
                _window = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Window));
            }
        }

        public IEnumerable<StringTableSearchViewModelItem> SelectedItems
        {
            get { return _selectedItemsItems; }
            set
            {
                if (Equals(_selectedItemsItems, value))
                    return;
                _selectedItemsItems = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedItems));
            }
        }


        public StringTableSearchViewModel(IWindow window)
        {

            Window = window;
            // Items and a single Disabled option are set up front so Filtered has a list and a
            // selection to read before Init finishes.
            Items = new List<StringTableSearchViewModelItem>();
            SearchCommand = new GenericUserCommand(() =>
            {
                SearchText = SearchInput;
            });
            LanguageOptions = new List<StringTableLanguageOption>();
            LanguageOptions.Add(new StringTableLanguageOption(StringTableLocale.Disabled));
            SelectedLanguageOption = LanguageOptions.FirstOrDefault();
            AddToPackageCommand = new GenericUserCommand(y =>
            {
                // A null selection makes this comparison null rather than false and falls through
                // to the document checks. An empty non-null selection disables the command.
                if (SelectedItems?.Any() == false)
                    return false;
                var win = AppModel.Instance.CurrentDocument;
                // With no document or no warehouse the command stays enabled, because executing it
                // can open a project first. Otherwise it is enabled only while the document window
                // is not busy.
                if (win == null || win.Warehouse is null)
                    return true;

                return win.Window.ViewModel.IsBusy == false;
            }, async x =>
            {
                if (SelectedItems == null)
                    return;

                var win = AppModel.Instance.CurrentDocument;
                if (win == null || win.Warehouse is null)
                {
                    // If opening a project fails, or still leaves no current document, the command
                    // stops.
                    if (!Window.LoadProject(""))
                        return;

                    win = AppModel.Instance.CurrentDocument;
                    if (win == null)
                        return;
                }

                await Window.BeginLoading(Strings.generic_loading, () =>
                {
                    // All writes go through one StringTableManager bound to the document's package
                    // and run inside the loading overlay.
                    var mgr = new StringTableManager(win.Package);
                    if (IncludeAllLanguages)
                    {
                        // With all languages included, each distinct selected key pulls every row
                        // in Items with that key, so one selection copies its text in every loaded
                        // locale.
                        foreach (var k in SelectedItems.Select(x => x.Key).Distinct())
                        {
                            foreach (var i in Items.Where(y => y.Key == k).ToArray())
                            {
                                // When the manager lacks the key, SetString is called without a
                                // locale, and otherwise the row's locale is passed along.
                                if (!mgr.ContainsString(i.Key))
                                {
                                    mgr.SetString(i.Key, i.Text);
                                }
                                else
                                {
                                    mgr.SetString(i.Key, i.Text, i.Language);
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (var i in SelectedItems)
                        {
                            if (!mgr.ContainsString(i.Key))
                            {
                                mgr.SetString(i.Key, i.Text);
                            }
                            else
                            {
                                mgr.SetString(i.Key, i.Text, i.Language);
                            }
                        }
                    }
                });
            });
        }

        public async System.Threading.Tasks.Task Init()
        {
            // IsBusy is cleared in finally, so a failure in BuildItemList still unblocks the view.
            // BusyText is left as set.
            IsBusy = true;
            BusyText = Strings.generic_loading;
            try
            {
                var newItemList = await System.Threading.Tasks.Task.Factory.StartNew(BuildItemList);
                // LanguageOptions is replaced before its first entry is selected. Items is
                // assigned last, so the final Filtered notification sees the new list together
                // with the new language selection.
                LanguageOptions = _builtLanguageOptions;
                SelectedLanguageOption = LanguageOptions.FirstOrDefault();
                Items = newItemList;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Runs on a worker thread and builds a separate language list, which Init assigns to
        /// LanguageOptions together with the selection once back on the UI thread.
        /// </summary>
        private List<StringTableSearchViewModelItem> BuildItemList()
        {
            var newSearchList = new List<StringTableSearchViewModelItem>();
            var newLanguageOptions = new List<StringTableLanguageOption>();
            // The Disabled option always comes first, so Init's FirstOrDefault selects it after
            // every rebuild.
            newLanguageOptions.Add(new StringTableLanguageOption(StringTableLocale.Disabled));
            foreach (var resource in AppModel.Instance.GlobalFiles.FindAllByType(StringTable.Type))
            {
                try
                {
                    var stbl = resource.Data<StringTable>();
                    // Each locale gets one option, added in the order in which its first table is
                    // met.
                    if (newLanguageOptions.All(x => x.Locale != stbl.Locale))
                    {
                        newLanguageOptions.Add(new StringTableLanguageOption(stbl.Locale));
                    }
                    foreach (var entry in stbl.Entries)
                    {
                        newSearchList.Add(new StringTableSearchViewModelItem(resource, stbl, entry));
                    }
                }
                catch (Exception e)
                {
                    // Any failure while reading a table is logged to the console and rethrown,
                    // which ends the whole build and surfaces through Init.
                    Console.WriteLine(e);
                    throw;
                }
            }
            // The language list is handed to Init, which applies it on the UI thread.
            _builtLanguageOptions = newLanguageOptions;

            return newSearchList;
        }
    }
}
