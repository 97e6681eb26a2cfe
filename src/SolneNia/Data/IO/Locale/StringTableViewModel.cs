/*
 * Pairs one string table with its language code, so the manager's Languages list can find a table
 * by language.
 */
using SolneNia.Data.IO.Locale;

namespace SolneNia.Data.IO.Locale
{
    public class StringTableViewModel
    {
        public StringTableViewModel(StringTable stringTable, StringTableLocale languageCode)
        {
            StringTable = stringTable;
            LanguageCode = languageCode;
        }

        public StringTableLocale LanguageCode { get; set; }
        public StringTable StringTable { get; set; }
    }
}
