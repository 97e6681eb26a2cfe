// Stand-in for MahApps.Metro's theme provider (not served here): it names MahApps as the source
// of the library themes the program registers.
using ControlzEx.Theming;

namespace MahApps.Metro.Theming;

public class MahAppsLibraryThemeProvider : LibraryThemeProvider
{
    public static readonly MahAppsLibraryThemeProvider DefaultInstance = new();
}
