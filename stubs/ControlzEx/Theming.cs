// Stand-in for ControlzEx's theming (not served here): themes are resource dictionaries that
// ChangeTheme swaps in the application's merged dictionaries.
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;

namespace ControlzEx.Theming;

/// <summary>Where a library's themes come from; the library themes name it.</summary>
public class LibraryThemeProvider
{
}

/// <summary>One theme of one library: a resource dictionary whose "Theme.Name" entry names it.</summary>
public class LibraryTheme
{
    public LibraryTheme(Uri resourceAddress, LibraryThemeProvider libraryThemeProvider)
    {
        Resources = new ResourceDictionary { Source = resourceAddress };
        Provider = libraryThemeProvider;
        Name = Resources["Theme.Name"] as string ?? Path.GetFileNameWithoutExtension(resourceAddress.OriginalString);
    }

    public string Name { get; }
    public ResourceDictionary Resources { get; }
    public LibraryThemeProvider Provider { get; }
}

public class Theme
{
    public Theme(LibraryTheme libraryTheme)
    {
        LibraryTheme = libraryTheme;
    }

    public LibraryTheme LibraryTheme { get; }
    public string Name => LibraryTheme.Name;
    public ResourceDictionary Resources => LibraryTheme.Resources;
    public override string ToString() => Name;
}

public class ThemeManager
{
    private readonly ObservableCollection<Theme> themes = new();

    private ThemeManager()
    {
        Themes = new ReadOnlyObservableCollection<Theme>(themes);
    }

    public static ThemeManager Current { get; } = new();

    public ReadOnlyObservableCollection<Theme> Themes { get; }

    /// <summary>Adds the library theme as a theme of its own name; a second one of that name replaces the first.</summary>
    public LibraryTheme AddLibraryTheme(LibraryTheme libraryTheme)
    {
        var old = themes.FirstOrDefault(t => t.Name == libraryTheme.Name);
        if (old != null)
            themes.Remove(old);
        themes.Add(new Theme(libraryTheme));
        return libraryTheme;
    }

    /// <summary>Replaces the theme the application shows by the given one; returns the one replaced, or null.</summary>
    public Theme ChangeTheme(Application app, Theme newTheme)
    {
        var old = DetectTheme(app);
        if (old != null)
            app.Resources.MergedDictionaries.Remove(old.Resources);
        app.Resources.MergedDictionaries.Add(newTheme.Resources);
        return old;
    }

    /// <summary>The theme whose resources the application holds, or null when none does.</summary>
    public Theme DetectTheme(Application app)
    {
        return themes.FirstOrDefault(t => app.Resources.MergedDictionaries.Contains(t.Resources));
    }
}
