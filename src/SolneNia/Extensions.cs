/*
 * ValueOrDefault returns default(TValue), such as null or 0, for a missing key instead of throwing
 * KeyNotFoundException.
 */
using Gibbed.Draneto;
using IronSnappy;
using System.IO.Compression;

namespace SolneNia
{
    public static class Extensions
    {
        public static TValue ValueOrDefault<TKey, TValue>(this System.Collections.Generic.IDictionary<TKey, TValue> self, TKey key)
        {
            if (self.ContainsKey(key) == false)
                return default(TValue);
            return self[key];
        }

    }
}
