/*
 * Turns a StringTableLocale into a short language name for display. Each locale is mapped to a
 * culture name, and that culture's DisplayName is then cut at its first parenthesis or comma. A
 * locale with no mapping, or a culture that resolves to invariant, is shown as "Unknown".
 * ConvertBack isn't supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using SolneNia.Data.IO.Locale;

namespace SolneNia.Converters
{
    public class LocaleCultureConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var locale = (StringTableLocale)value;
            var sCultureName = "";

            // A locale missing from this switch leaves sCultureName empty. GetCultureInfo("")
            // returns the invariant culture, which is caught below.
            switch (locale)
            {
                case StringTableLocale.ENG_US: sCultureName = "en-US"; break;
                case StringTableLocale.CHT_CN: sCultureName = "zh-CHT"; break;
                case StringTableLocale.CZE_CZ: sCultureName = "cs-CZ"; break;
                case StringTableLocale.DAN_DK: sCultureName = "da-DK"; break;
                case StringTableLocale.DUT_NL: sCultureName = "nl-NL"; break;
                case StringTableLocale.FIN_FI: sCultureName = "fi-FI"; break;
                case StringTableLocale.FRE_FR: sCultureName = "fr-FR"; break;
                case StringTableLocale.GER_DE: sCultureName = "de-DE"; break;
                case StringTableLocale.ITA_IT: sCultureName = "it-IT"; break;
                case StringTableLocale.JPN_JP: sCultureName = "ja-JP"; break;
                case StringTableLocale.NOR_NO: sCultureName = "nn-NO"; break;
                case StringTableLocale.KOR_KR: sCultureName = "ko-KR"; break;
                case StringTableLocale.POL_PL: sCultureName = "pl-PL"; break;
                case StringTableLocale.POR_BR: sCultureName = "pt-BR"; break;
                case StringTableLocale.RUS_RU: sCultureName = "ru-RU"; break;
                case StringTableLocale.SWE_SE: sCultureName = "sv-SE"; break;
                case StringTableLocale.SPA_ES: sCultureName = "es-ES"; break;
            }

            var cultureInfo = CultureInfo.GetCultureInfo(sCultureName);
            string name = "";
            // Both an unmapped locale and a culture equal to InvariantCulture are shown as
            // "Unknown", not as a blank or invariant name.
            if (cultureInfo == null || cultureInfo.Equals(CultureInfo.InvariantCulture))
            {
                name = "Unknown";
            }
            else if (cultureInfo != null)     
            {
                name = cultureInfo.DisplayName;
                // The name is cut before the first "(", so "English (United States)" becomes
                // "English " with its trailing space kept. A "(" at index 0 leaves the name whole,
                // because the check is index > 0.
                int index = name.IndexOf("(");
                if (index > 0)
                {
                    name = name.Substring(0, index);
                }
                // The comma cut is applied after the parenthesis cut, and so runs on text that may
                // already be shortened.
                index = name.IndexOf(",");
                if (index > 0)
                {
                    name = name.Substring(0, index);
                }
            }
            return name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
