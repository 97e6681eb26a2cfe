/*
 * Keeps package entries in an insertion-ordered list plus a dictionary keyed by resource key.
 * Contains and FindKey go through the dictionary, while the type and instance queries scan the
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Package {
    public class ListPackageEntryStorage : IPackageEntryStorage, IPackageEntryQuery {
        /// <summary>
        /// Holds every added entry, including repeats of one key; Count and EntryCount both report
        /// its length.
        /// </summary>
        private readonly List<IDBPFResourcePointer> items;
        /// <summary>
        /// Maps each key to the entry most recently added with that key.
        /// </summary>
        private readonly Dictionary<IResourceKey, IDBPFResourcePointer> index_tgi;

        public ListPackageEntryStorage() {
            items = new List<IDBPFResourcePointer>();
            index_tgi = new Dictionary<IResourceKey, IDBPFResourcePointer>();
        }

        public IEnumerable<IDBPFResourcePointer> Items => items;

        public int Count => items.Count;

        public void Clear() {
            items.Clear();
            index_tgi.Clear();
        }

        public bool Contains(IResourceKey resource_key) {
            return index_tgi.ContainsKey(resource_key);
        }

        public void AddEntries(IEnumerable<IDBPFResourcePointer> elist) {
            foreach (var entry in elist) Add(entry);
        }

        public void UpdateIndex(IDBPFResourcePointer index) {
            
        }

        public void Add(IDBPFResourcePointer entry) {
            items.Add(entry);
            // Indexer assignment overwrites an existing mapping, so adding two entries with the
            // same key keeps both in items but only the second in the index.
            index_tgi[new ResourceKey(entry)] = entry;
        }

        public void Remove(IDBPFResourcePointer entry) {
            items.Remove(entry);
            index_tgi.Remove(entry);
        }

        public int EntryCount => items.Count;

        public IDBPFResourcePointer FindKey(IResourceKey key) {
            index_tgi.TryGetValue(key, out var v);
            // TryGetValue leaves the default when the key is absent, so a missing key yields null.
            return v;
        }
        
        public IEnumerable<IDBPFResourcePointer> FindAll(System.Func<IDBPFResourcePointer, bool> selector) {
            // Unlike the other queries, this one runs eagerly and returns a new list.
            return items.FindAll(new System.Predicate<IDBPFResourcePointer>(x => selector(x)));
        }
        public IEnumerable<IDBPFResourcePointer> FindAll() {
            return items;
        }

        public IEnumerable<IDBPFResourcePointer> FindAllByType(uint type_id) {
            // Lazy filter, so results reflect the list at enumeration time.
            return Items.Where(x => x.Type == type_id);
        }

        public IEnumerable<IDBPFResourcePointer> FindAllByInstance(ulong instance) {
            return items.Where(x => x.Instance == instance);
        }

        public IEnumerable<IDBPFResourcePointer> FindByTypes(uint[] types) {
            // An empty types array matches nothing.
            return items.Where(x => types.Contains(x.Type));
        }

        public IEnumerable<IDBPFResourcePointer> FindByTypeAndInstance(uint type_id, ulong instance) {
            return Items.Where(x => x.Type == type_id && x.Instance == instance);
        }
    }
}
