/*
 * Keeps parsed package resources in a dictionary keyed by resource key. It offers lookup, removal
 * and enumeration, plus a pruning pass that drops every entry whose IsChanged flag is false.
 */
using System.Collections.Generic;
using SolneNia.Data.IO.Core;
using System.Linq;

namespace SolneNia.Data.IO.Package
{
    /// <summary>
    /// Caches package items/resources parsed from a Package; Uses a Dictionary
    /// to hold the resources
    /// </summary>
    public class DictionaryPackageResourceCache : IPackageResourceCache
    {
        private Dictionary<IResourceKey, IPackedResource> cache;

        /// <summary>
        /// Default constructor
        /// </summary>
        public DictionaryPackageResourceCache()
        {
            cache = new Dictionary<IResourceKey, IPackedResource>();
        }

        public bool TryGetValue(IResourceKey resource_key, out IPackedResource val)
        {
            return cache.TryGetValue(resource_key, out val);
        }

        public IPackedResource this[IResourceKey resource_key]
        {
            get
            {
                // Returns null for a missing key instead of throwing.
                IPackedResource val = null;
                TryGetValue(resource_key, out val);
                return val;
            }
            set
            {
                // Stores the value under a new ResourceKey built from the given key. Lookups and
                // Remove use the caller's key as passed, so hits depend on how the key types
                // compare for equality.
                cache[new ResourceKey(resource_key)] = value;
            }
        }

        public void Remove(IResourceKey key)
        {
            cache.Remove(key);
        }

        public IEnumerable<IPackedResource> Values
        {
            get { return cache.Values; }
        }

        public int Count
        {
            get { return cache.Count; }
        }

        public void Clear()
        {
            cache.Clear();
        }

        /// <summary>
        /// Clear all unmodified resources in this cache to save memory.
        /// </summary>
        public void ClearUnmodified()
        {
            // Loops over an array snapshot so entries can be removed from the dictionary during
            // the loop; changed entries stay cached.
            foreach (var item in cache.ToArray())
            {
                if (!item.Value.IsChanged)
                {
                    cache.Remove(item.Key);
                }
            }
        }
    }
}
