/*
 * Keeps one string table per language in a package and edits strings across them. The tables share
 * the low 56 bits of their instance and differ in the top byte, which is the language code.
 * FixLanguageSTBL adds a table for each code in STBLLanguageBytes, and MergeStringTables folds
 * duplicates within a language. Construction runs Init, which fills in missing languages,
 * collapses duplicates, wraps each table as a view model and selects the first. SetString first
 * calls ReInit, which creates a table when none exist.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SolneNia.Core;

namespace SolneNia.Data.IO.Locale
{
    public class StringTableManager
    {
        /// <summary>
        /// Language codes written into the instance top byte of each generated table.
        /// </summary>
        public static byte[] STBLLanguageBytes = new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 11, 12, 13, 14, 15, 17, 18, 19, 21 };

        public static void FixLanguageSTBL(IDBPFPackage package)
        {
            // Uses the first table found as the template, drops its language byte and never adds a
            // copy where a table already exists.
            var orig = package.FindAllByType(StringTable.Type).FirstOrDefault();
            if (orig != null)
            {
                var stbl = package.FetchResource<StringTable>(orig);
                FixLanguageSTBL(package, GetLocalStringTableInstance(stbl.Key.Instance), stbl, false);
            }
        }

        public static void FixLanguageSTBL(IDBPFPackage package, ulong instance, bool overwrite)
        {
            var orig = package.FindAllByType(StringTable.Type).FirstOrDefault();
            if (orig != null)
            {
                var stbl = package.FetchResource<StringTable>(orig);
                FixLanguageSTBL(package, instance, stbl, overwrite);
            }
        }

        public static void FixLanguageSTBL(IDBPFPackage package, ulong instance, StringTable stbl, bool overwrite = false)
        {
            for(int i = 0; i < STBLLanguageBytes.Length; i++)
            {
                var newStbl = new StringTable();
                // The list is new but holds the same Entry objects, so editing a value in one copy
                // changes it in every copy made here.
                newStbl.Entries = new List<StringTable.Entry>(stbl.Entries);

                var language = STBLLanguageBytes[i];

                // For example, instance 0x0D00_0012_3456_789A with code 11 gives
                // 0x0B00_0012_3456_789A.
                var newIID = (GetLocalStringTableInstance(instance)) | ((ulong)language << 56);

                newStbl.Key.Set(new ResourceKey(StringTable.Type, CloneEngine.GroupHighBit, newIID));

                var existingStbl = package.FindByTypeAndInstance(StringTable.Type, newIID).FirstOrDefault();
                // With overwrite set, the copy is added without removing the existing table first.
                if (existingStbl == null || overwrite)
                {
                    package.Add(newStbl, DBPFCompressionType.Zlib);
                }
            }
        }

        static ulong GetLocalStringTableInstance(ulong instance)
        {
            // Clears bits 56–63, the language code, and leaves the identity the language tables
            // share.
            return instance & ~(0xFFUL << 56);
        }

        /// <summary>
        /// Uses the low bits of the first table for every merged table. Only languages with two or
        /// more tables are rebuilt: their entries are copied through the indexer, so later tables
        /// win on duplicate keys and empty values are dropped, and the originals are removed.
        /// </summary>
        public static void MergeStringTables(IDBPFPackage package)
        {
            var stbls = package.FindAllByType(StringTable.Type).Select(x => package.FetchResource<StringTable>(x)).ToArray();
            var langs2 = stbls.Select(x => x.Key.Instance & 0xFF00_0000_0000_0000UL).Distinct();
            var stbl = stbls.FirstOrDefault();
            if (stbl == null) return;
            var local = GetLocalStringTableInstance(stbl.Key.Instance);
            foreach (var language in langs2)
            {
                var newStbl = new StringTable();
                newStbl.Key.Instance = language | local;
                var stbls2 = stbls.Where(x => (x.Key.Instance & 0xFF00_0000_0000_0000UL) == language).ToArray();
                if (stbls2.Length > 1)
                {
                    foreach (var x in stbls2)
                    {
                        foreach (var entry in x.Entries)
                        {
                            newStbl[entry.Key] = entry.Value;
                        }

                        package.Remove(x);
                    }
                    package.Add(newStbl, DBPFCompressionType.Zlib);
                }
            }
        }

        public StringTableManager(IDBPFPackage localPackage)
        {
            LocalPackage = localPackage;
            Init();
        }

        public ObservableCollection<StringTableViewModel> Languages { get; set; }
        public StringTableViewModel SelectedLanguage { get; set; }

        public IDBPFPackage LocalPackage { get; private set; }

        public string LocalizeString(string key)
        {
            // Hashes the text key with Hash32 and looks that hash up in the selected language.
            return LocalizeString(Data.Util.FNV.Hash32(key));
        }
        public bool ContainsString(uint hash)
        {
            return SelectedLanguage != null && SelectedLanguage.StringTable.Entries.Any(x => x.Key == hash);
        }

        public string LocalizeString(uint hash)
        {
            if (SelectedLanguage != null)
            {
                // Returns an empty string when the hash is absent, and also when no language is
                // selected.
                return SelectedLanguage.StringTable[hash];
            }
            return string.Empty;
        }

        public void SetAll(StringTableLocale language)
        {
            // Pushes every entry of this language into all languages, including itself. The
            // language must be in Languages; otherwise curLangVM is null and the loop throws.
            // ToArray snapshots the entries because SetString writes to this same table.
            var curLangVM = Languages.FirstOrDefault(x => x.LanguageCode == language);
            foreach(var entry in curLangVM.StringTable.Entries.ToArray())
            {
                SetString(entry.Key, entry.Value);
            }
        }

        public static StringTableLocale GetLanguageCode(ulong instance)
        {
            // For example, instance 0x1200_0000_0000_0001 gives code 0x12 (18).
            return (StringTableLocale)(int)((instance & 0xFF00_0000_0000_0000) >> 56);
        }
        public void Init()
        {
            Languages = new ObservableCollection<StringTableViewModel>();

            // Fills in missing language tables before reading, so every listed code is present
            // when the package already had a table.
            FixLanguageSTBL(LocalPackage);

            Dictionary<StringTableLocale, StringTable> dupeMap = new Dictionary<StringTableLocale, StringTable>();
            // The second OrderBy is stable, so results sort by language code and then by the low
            // instance bits. Handles whose table fails to resolve are dropped.
            var languageHashes = (from handle in LocalPackage.FindAllByType(StringTable.Type)
                                  let language = GetLanguageCode(handle.Instance)
                                  select (handle, language)).Select(a => (a.handle, local: a.handle.Instance & 0x00_FF_FF_FF_FF_FF_FF_FF, a.language)).Select(a => (a, resolved: LocalPackage.FetchResource<StringTable>(a.handle))).OrderBy(a => a.a.local).OrderBy(a => a.a.language).Where(a => a.resolved != null).Select(a => (stbl: a.resolved, lang: a.a.language, lower: a.a.local)).ToArray();

            if (languageHashes.Any()) {
                foreach (var languageHash in languageHashes)
                {
                    // The first table per language is kept. Later ones are removed from the
                    // package, and their entries not already in the kept list are appended to it.
                    if (!dupeMap.ContainsKey(languageHash.lang)) dupeMap[languageHash.lang] = languageHash.stbl;
                    else
                    {
                        LocalPackage.Remove(languageHash.stbl);
                    }
                    var stbl = dupeMap[languageHash.lang];
                    foreach (var entry in languageHash.stbl.Entries)
                    {
                        if (!stbl.Entries.Contains(entry))
                        {
                            stbl.Entries.Add(entry);
                        }
                    }
                }

                foreach (var stbl in dupeMap.Values)
                {
                    var language = GetLanguageCode(stbl.Key.Instance);
                    Languages.Add(new StringTableViewModel(stbl, language));
                }
                SelectedLanguage = Languages.FirstOrDefault();

                // Runs again after merging so that any language still without a table gets a copy.
                FixLanguageSTBL(LocalPackage);
            }
            // Leaves SelectedLanguage null when the package has no tables.
            SelectedLanguage = Languages.FirstOrDefault();
        }
        public void ReInit()
        {
            // Acts only when no languages are loaded. It adds an empty table with a random 56-bit
            // instance, which means code 0, and Init then copies it to every code.
            if (!Languages.Any())
            {
                var key = Data.Util.FNV.Hash64(DateTime.Now.ToFileTimeUtc().ToString() + "_STBL" + new Random().NextDouble().ToString()) & 0x00FFFFFFFFFFFFFF;

                LocalPackage.Add(new StringTable(new ResourceKey(StringTable.Type, CloneEngine.GroupHighBit, key)), DBPFCompressionType.Zlib);

                Init();
            }
        }
        public uint CreateKey()
        {
            // A 32-bit hash of the current UTC file time and a random double, used as a new string
            // key.
            return Data.Util.FNV.Hash32(DateTime.Now.ToFileTimeUtc().ToString() + "_STBL" + new Random().NextDouble().ToString());
        }

        public void SetString(string key, string text, StringTableLocale? language = null)
        {
            SetString(Data.Util.FNV.Hash32(key), text, language);
        }

        public void SetString(uint hash, string text, StringTableLocale? language = null)
        {
            // ReInit guarantees at least one language table exists before writing.
            ReInit();
            IQueryable<StringTableViewModel> queryable = Languages.AsQueryable();
            string prevEntry = null;
            if (language != null)
            {
                var target = Languages.FirstOrDefault(x => x.LanguageCode == language);
                if (target != null)
                {
                    prevEntry = target.StringTable[hash];
                    target.StringTable[hash] = text;

                    // When the target language exists, its old value is recorded and it is
                    // excluded from the loop below. An unknown language leaves prevEntry null and
                    // all languages in the loop.
                    queryable = queryable.Where(x => x.LanguageCode != language);
                }
            }
            foreach (var item in queryable)
            {
                var existing = item.StringTable[hash];
                // With no language given, every table is set. Otherwise another language is
                // updated only if its value is empty or equal to the target's old value. For
                // example, if ENG "Hi" becomes "Hello", FRE "Hi" follows and GER "Hallo" stays.
                if (language == null || string.IsNullOrEmpty(existing) || prevEntry == existing)
                {
                    item.StringTable[hash] = text;
                }
            }
        }
    }
}
