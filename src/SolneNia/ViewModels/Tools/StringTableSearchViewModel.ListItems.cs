/*
 * Defines the row and filter-option types for the string table search. Each row wraps one string
 * table entry together with the handle it came from. It exposes hex key text, a lowercase search
 * string, and a location taken from whichever handle kind it has. Each language option wraps a
 * locale and its display name.
 */
namespace SolneNia.ViewModels.Tools;

using Data;
using Data.IO.Locale;
using Data.FileDb;
using Resources;

public class StringTableSearchViewModelItem
{
    public StringTableSearchViewModelItem(IResourceHandle handle, StringTable stbl, StringTable.Entry entry)
    {
        ResourceHandle = handle;
        StringTable = stbl;
        Entry = entry;
    }

    public StringTable.Entry Entry { get; set; }
    public StringTableLocale Language => StringTable.Locale;

    public uint Key => Entry.Key;
    public string KeyText => Entry.Key.ToString("X8");
    public string Text => Entry.Value;
    public StringTable StringTable { get; set; }
    public IResourceHandle ResourceHandle { get; set; }
    /// <summary>
    /// For key 255 and text "Hello" this gives "000000ff hello", which the search filter matches
    /// against lowercased terms.
    /// </summary>
    public string SearchText => $"{Key:X8} {Text}".ToLower();

    public PackageResourceProviderBase.PackageResourceHandle PackageHandle => ResourceHandle as PackageResourceProviderBase.PackageResourceHandle;
    public FiletableResourceProvider.FiletableResourceHandle FiletableHandle => ResourceHandle as FiletableResourceProvider.FiletableResourceHandle;

    /// <summary>
    /// Package handles give their package name and filetable handles their source, while any other
    /// handle gives an empty string.
    /// </summary>
    public string Location
    {
        get
        {
            string loc = "";
            if (PackageHandle != null)
                loc = PackageHandle.PackageName;
            if (FiletableHandle != null)
                loc = FiletableHandle.Source;
            return loc;
        }
    }
}

public class StringTableLanguageOption : ViewModelBase
{
    public StringTableLanguageOption(StringTableLocale locale)
    {
        Locale = locale;
    }

    private StringTableLocale _locale;
    public StringTableLocale Locale
    {
        get => _locale;
        set
        {
            if (_locale == value) return;

            _locale = value;
            IsChanged = true;
            OnPropertyChanged("NameText");
            OnPropertyChanged();
        }
    }

    public string NameText
    {
        get
        {
            // A locale that is negative as a signed byte is shown with the "all" filter label
            // instead of a translated name.
            if ((sbyte)Locale < 0)
                return Strings.clone_filter_all;
            return Localization.TranslateLocaleCode(Locale);
        }
    }
}
