using SolneNia.Resources;
using System;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using SolneNia.Data.IO.Locale;
using SolneNia.Shared;
using WPFLocalizeExtension.Engine;

namespace SolneNia
{
    public static class Localization
    {
        /// <summary>
        /// Falls back to the key itself when no translation exists, so missing strings show as
        /// their keys rather than blanks.
        /// </summary>
        public static string Get(this string s)
        {
            return Strings.ResourceManager.GetString(s) ?? s;
        }

        /// <summary>
        /// Culture drives number and date formatting; UICulture chooses the resource strings. When
        /// both are set, UICulture wins for Strings.Culture because it is assigned second.
        /// </summary>
        public static void LoadCultureSettings()
        {
            // Reset to invariant first so an empty Culture setting leaves the localization engine
            // on invariant rather than on a previous value.
            LocalizeDictionary.Instance.Culture = CultureInfo.InvariantCulture;

            if (!string.IsNullOrEmpty(Settings.Default.Culture))
            {
                // Unlike the UI block below, an unknown culture name here is not caught and the
                // exception reaches the caller.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(Settings.Default.Culture);
                Strings.Culture = new CultureInfo(Settings.Default.Culture);
                LocalizeDictionary.Instance.Culture = Thread.CurrentThread.CurrentCulture;
            }

            if (!string.IsNullOrEmpty(Settings.Default.UICulture))
            {
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.UICulture);
                    Strings.Culture = new CultureInfo(Settings.Default.UICulture);
                }
                catch (CultureNotFoundException)
                {
                    // An unknown UI culture name is cleared and saved so later startups do not hit
                    // it again.
                    Settings.Default.UICulture = string.Empty;
                    Settings.Default.Save();
                }
            }

            OnLanguageChanged();
        }

        public static event EventHandler LanguageChanged;
        private static void OnLanguageChanged()
        { 
            LanguageChanged?.Invoke(AppModel.Instance, EventArgs.Empty);
        }

#if WINDOWS
        /// <summary>
        /// Must run before any FrameworkElement is created, and only once; OverrideMetadata throws
        /// if called twice for the same type.
        /// </summary>
        public static void InitialiseCultures()
        {
            LoadCultureSettings();

            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
                                                               new FrameworkPropertyMetadata(
                                                                   XmlLanguage.GetLanguage(
                                                                       CultureInfo.CurrentCulture.Name)));
        }
#endif

        /// <summary>
        /// Maps a game string-table locale to the culture's display name, for example GER_DE gives
        /// "de" and then its DisplayName.
        /// </summary>
        public static string TranslateLocaleCode(StringTableLocale val)
        {
            string culture_code = "";

            switch (val)
            {
                case StringTableLocale.ENG_US:
                    culture_code = "en";
                    break;
                case StringTableLocale.CHS_CN:
                    culture_code = "zh-Hans";
                    break;
                case StringTableLocale.CHT_CN:
                    culture_code = "zh-Hant";
                    break;
                case StringTableLocale.CZE_CZ:
                    culture_code = "cs";
                    break;
                case StringTableLocale.DAN_DK:
                    culture_code = "da";
                    break;
                case StringTableLocale.DUT_NL:
                    culture_code = "nl";
                    break;
                case StringTableLocale.FIN_FI:
                    culture_code = "fi";
                    break;
                case StringTableLocale.FRE_FR:
                    culture_code = "fr";
                    break;
                case StringTableLocale.GER_DE:
                    culture_code = "de";
                    break;
                case StringTableLocale.ITA_IT:
                    culture_code = "it";
                    break;
                case StringTableLocale.JPN_JP:
                    culture_code = "ja";
                    break;
                case StringTableLocale.NOR_NO:
                    culture_code = "no";
                    break;
                case StringTableLocale.KOR_KR:
                    culture_code = "ko";
                    break;
                case StringTableLocale.POL_PL:
                    culture_code = "pl";
                    break;
                case StringTableLocale.POR_BR:
                    culture_code = "pt";
                    break;
                case StringTableLocale.RUS_RU:
                    culture_code = "ru";
                    break;
                case StringTableLocale.SWE_SE:
                    culture_code = "sv";
                    break;
                case StringTableLocale.SPA_ES:
                    culture_code = "es";
                    break;
            }

            // Unmapped locales leave the code empty; GetCultureInfo("") returns the invariant
            // culture, which is reported as "Unknown".
            CultureInfo culture = CultureInfo.GetCultureInfo(culture_code);
            string userLocale = "";

            if (culture == null || culture.Equals(CultureInfo.InvariantCulture))
            {
                userLocale = "Unknown";
            }
            else
            {
                userLocale = culture.DisplayName;
            } 

            return userLocale;
        }
    }
}
