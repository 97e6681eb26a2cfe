// Stand-in for WPFLocalizeExtension's LocalizeDictionary (not served here): the one culture that
// localized text is looked up in; bound values follow it through PropertyChanged.
using System.ComponentModel;
using System.Globalization;

namespace WPFLocalizeExtension.Engine;

public class LocalizeDictionary : INotifyPropertyChanged
{
    public static LocalizeDictionary Instance { get; } = new LocalizeDictionary();

    CultureInfo culture = CultureInfo.CurrentUICulture;
    public CultureInfo Culture
    {
        get => culture;
        set
        {
            if (Equals(culture, value))
                return;
            culture = value ?? CultureInfo.InvariantCulture;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Culture)));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;
}
