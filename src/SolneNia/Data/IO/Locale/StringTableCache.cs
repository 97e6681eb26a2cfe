/*
 * Builds a key-to-string lookup from the string tables a resource provider exposes and answers
 * lookups from it. InitGlobal fills GlobalCache through SharedInit, which loads only the tables of
 * the lowest language code present. GetValue checks that dictionary first and scans the current
 * document's package only on a miss, without storing what it finds.
 */
using BRADATO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Logging;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.IO.Locale
{
    public class StringTableCache : IStringTableCache
    {
        public StringTableCache()
        {
            GlobalCache = new Dictionary<uint, string>();
        }

        void SharedInit(IResourceProvider p, IDictionary<uint, string> s)
        {
            // Groups tables by the language code in their instance top byte, sorts the groups
            // ascending and keeps only the first. With codes 0 and 11 present, only the code-0
            // tables load.
            var bufferIDs = (from stbl in p.FindAllByType(StringTable.Type).Where(stbl => stbl != null)
                             let language = StringTableManager.GetLanguageCode(stbl.Instance)
                             group new { language, stbl } by language into x
                             orderby (byte)x.Key ascending
                             select x).Take(1).ToArray();

            foreach (var stbl in bufferIDs.SelectMany(x => x).ToArray())
            {
                // A table that fails to load is logged and skipped, so the remaining tables still
                // load. A later table overwrites an earlier value for the same key.
                try
                {
                    var stbl2 = stbl.stbl.Data<StringTable>();
                    if (stbl2 == null) continue;

                    foreach (var entry in stbl2.Entries)
                    {
                        s[entry.Key] = entry.Value;
                    }
                }
                catch (Exception e)
                {
                    BRADATOLog.Instance.Log(LogLevel.Error, "Unable to load string table.");
                    BRADATOLog.Instance.Log(e);
                    continue;
                }
            }
        }

        public void InitGlobal(IResourceProvider p)
        {
            SharedInit(p, GlobalCache);
        }

        public Dictionary<uint, string> GlobalCache
        {
            get;
            set;
        }

        public string GetValue(uint key)
        {
            // Key 0 yields null. A miss with no open document also yields null, and the fallback
            // takes the value from the lowest-Locale table that holds the key.
            if (key == 0) return null;

            string result = null;

            if (!GlobalCache.TryGetValue(key, out result))
            {
                var p = AppModel.Instance.CurrentDocument?.PackageSource;
                if (p != null)
                {
                    result = (from x in p.All<StringTable>()
                             orderby x.Locale
                             from entry in x.Entries
                             where entry.Key == key
                             select entry.Value).FirstOrDefault();
                }
            }
            return result;
        }
    }
}
