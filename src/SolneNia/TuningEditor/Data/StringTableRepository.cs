/*
 * Offers string-table entries from two sources. The game's global cache is copied and sorted by
 * text once at construction, and the open document's US English tables are read again on each
 * enumeration. Keys are written as "0x" plus eight uppercase hex digits, so every lookup compares
 * strings.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Locale;
using SolneNia.Shared;

namespace SolneNia.TuningEditor.Data;

public class StringTableRepository : IStringTableRepository
{
    public StringTableRepository()
    {
        // Requires the global string table to be a StringTableCache, since the cast throws
        // otherwise; for example, key 26 becomes "0x0000001A".
        GameStringTables = ((StringTableCache) AppModel.Instance.GlobalStringTable)!.GlobalCache
            .Select(x => new StringTableEntryReference {Instance = "0x" + x.Key.ToString("X8"), Name = x.Value})
            .OrderBy(x => x.Name).ToList();
    }

    public IEnumerable<StringTableEntryReference> FindAll()
    {
        return Locals.Union(GameStringTables);
    }

    public StringTableEntryReference Find(uint key)
    {
        // Builds the key in the same format as Locals, so a local entry matches by exact string.
        var k = "0x" + key.ToString("X8");
        var localRef = Locals.FirstOrDefault(x => x.Instance == k);
        if (localRef != null)
        {
            return localRef;
        }

        // With no local match, a new reference is made whose name comes from the global table.
        return new StringTableEntryReference
        {
            Instance = k,
            Name = AppModel.Instance.GlobalStringTable.GetValue(key)
        };
    }

    public IEnumerable<StringTableEntryReference> Locals
    {
        get
        {
            // Keeps only tables whose instance maps to US English; a missing document or package
            // source yields nothing.
            var entries = AppModel.Instance.CurrentDocument?.PackageSource
                ?.FindAllByType(StringTable.Type)
                ?.Where(x => StringTableManager.GetLanguageCode(x.Instance) == StringTableLocale.ENG_US)
                ?.Select(x => x.Data<StringTable>())
                ?.SelectMany(x => x.Entries);

            if (entries == null)
            {
                yield break;
            }

            foreach (var entry in entries)
            {
                yield return new StringTableEntryReference {Instance = "0x" + entry.Key.ToString("X8"), Name = entry.Value};
            }
        }
    }

    public List<StringTableEntryReference> GameStringTables { set; get; }
}
