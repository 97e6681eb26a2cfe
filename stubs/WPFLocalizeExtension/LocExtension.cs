// Stand-in for WPFLocalizeExtension's markup extension (not served here): {lex:Loc key} shows the
// key's text in LocalizeDictionary's culture, and follows it when the culture changes.
#if WINDOWS
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using WPFLocalizeExtension.Engine;
using WPFLocalizeExtension.Providers;

namespace WPFLocalizeExtension.Extensions;

[MarkupExtensionReturnType(typeof(object))]
public class LocExtension : MarkupExtension
{
    public LocExtension()
    {
    }

    public LocExtension(string key)
    {
        Key = key;
    }

    [ConstructorArgument("key")]
    public string Key { get; set; }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        var binding = new Binding(nameof(LocalizedValue.Value)) { Source = new LocalizedValue(Key), Mode = BindingMode.OneWay };
        return binding.ProvideValue(serviceProvider);
    }

    /// <summary>
    /// The key's text in the current culture; the key itself when it has none. The assembly and
    /// dictionary, when given, stand in for the provider's fallbacks.
    /// </summary>
    public static T GetLocalizedValue<T>(string key, DependencyObject target, string assembly, string dictionary)
    {
        var provider = ResxLocalizationProvider.Instance;
        object value;
        if (assembly == null && dictionary == null)
        {
            value = provider.GetLocalizedObject(key, target, LocalizeDictionary.Instance.Culture);
        }
        else
        {
            var other = new ResxLocalizationProvider { FallbackAssembly = assembly ?? provider.FallbackAssembly, FallbackDictionary = dictionary ?? provider.FallbackDictionary };
            value = other.GetLocalizedObject(key, target, LocalizeDictionary.Instance.Culture);
        }
        return (T)(value ?? (typeof(T) == typeof(string) ? key : default(T)));
    }

    // The bound source of one key; it listens to the culture weakly, so it lives as long as its target.
    private sealed class LocalizedValue : INotifyPropertyChanged
    {
        private readonly string key;

        public LocalizedValue(string key)
        {
            this.key = key;
            PropertyChangedEventManager.AddHandler(LocalizeDictionary.Instance, OnCultureChanged, nameof(LocalizeDictionary.Culture));
        }

        public object Value => ResxLocalizationProvider.Instance.GetLocalizedObject(key, null, LocalizeDictionary.Instance.Culture) ?? key;

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnCultureChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
        }
    }
}
#endif
