using System.Collections.Generic;

namespace SolneNia.TuningEditor.Data
{
    /// <summary>
    /// FindAll lists every entry, and Find looks one up by key.
    /// </summary>
    public interface IStringTableRepository
    {
        IEnumerable<StringTableEntryReference> FindAll();

        StringTableEntryReference Find(uint key);
    }
}
