/*
 * Returns the value stored for a key, or null when the key is absent; values must be reference
 * types.
 */
using System.Collections.Generic;

namespace SolneNia.Shared.Util
{
    public static class DictionaryUtil
    {
        public static TValue ValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> self, TKey key) where TValue : class
        {
            if (!self.ContainsKey(key))
                return default;
            return self[key];
        }
    }
}
