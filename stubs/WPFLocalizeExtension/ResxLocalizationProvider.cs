// Stand-in for WPFLocalizeExtension's resx provider (not served here): finds a key in the
// .resources of the fallback dictionary of the fallback assembly.
#if WINDOWS
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://wpflocalizeextension.codeplex.com", "WPFLocalizeExtension.Extensions")]
[assembly: XmlnsDefinition("http://wpflocalizeextension.codeplex.com", "WPFLocalizeExtension.Engine")]
[assembly: XmlnsDefinition("http://wpflocalizeextension.codeplex.com", "WPFLocalizeExtension.Providers")]

namespace WPFLocalizeExtension.Providers;

public class ResxLocalizationProvider
{
    private readonly Dictionary<(string, string), ResourceManager> managers = new();

    public static ResxLocalizationProvider Instance { get; } = new();

    /// <summary>The name of the assembly that holds the dictionary.</summary>
    public string FallbackAssembly { get; set; }

    /// <summary>The dictionary's name: the .resources whose name ends in it.</summary>
    public string FallbackDictionary { get; set; }

    /// <summary>The value of the key in the culture, or null when the dictionary or the key is missing.</summary>
    public object GetLocalizedObject(string key, DependencyObject target, CultureInfo culture)
    {
        return GetManager(FallbackAssembly, FallbackDictionary)?.GetObject(key, culture);
    }

    private ResourceManager GetManager(string assemblyName, string dictionary)
    {
        if (string.IsNullOrEmpty(assemblyName) || string.IsNullOrEmpty(dictionary))
            return null;
        lock (managers)
        {
            if (!managers.TryGetValue((assemblyName, dictionary), out var manager))
            {
                var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName) ?? Assembly.Load(assemblyName);
                var resource = assembly.GetManifestResourceNames().FirstOrDefault(n => n == dictionary + ".resources" || n.EndsWith("." + dictionary + ".resources"));
                manager = resource == null ? null : new ResourceManager(resource.Substring(0, resource.Length - ".resources".Length), assembly);
                managers[(assemblyName, dictionary)] = manager;
            }
            return manager;
        }
    }
}
#endif
