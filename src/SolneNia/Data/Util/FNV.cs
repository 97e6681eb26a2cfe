/*
 * Computes FNV-1 hashes of strings at 24, 32, 56 or 64 bits. FNVGenerator holds the prime and
 * offset basis for the 32- and 64-bit variants; narrower sizes are hashed at the next width up and
 * then xor-folded down. FNV wraps it in fixed-size overloads that optionally take a custom start
 * value or force the high bit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SolneNia.Data.Util
{
    public static class FNVGenerator
    {
        static readonly Dictionary<int, Tuple<ulong, ulong>> consts = new Dictionary<int, Tuple<ulong, ulong>>
        {
            { 32, Tuple.Create(16777619UL, 2166136261UL) },
            { 64, Tuple.Create(1099511628211UL, 14695981039346656037UL) },
        };

        public static ulong Hash(string text, int size, ulong? offset = null, bool setHighBit = false)
        {
            // Widths up to 32 use the 32-bit constants, and larger widths use the 64-bit
            // constants.
            int fnvSize = size <= 32 ? 32 : 64;

            ulong prime = consts[fnvSize].Item1;
            ulong fnvOffset = consts[fnvSize].Item2;

            // This mask is 0xFFFFFFFF for 32 bits and all ones for 64, which keeps each step
            // within the chosen width.
            ulong baseMask = ulong.MaxValue >> (64 - fnvSize);

            // The input is lowercased with the invariant culture and encoded as UTF-16
            // little-endian; null hashes like an empty string.
            byte[] encoded = Encoding.Unicode.GetBytes(text?.ToLower(CultureInfo.InvariantCulture) ?? string.Empty);

            // Each 16-bit code unit becomes one hashing step, so "a" contributes 0x0061 rather
            // than a single byte.
            ushort[] newText = Enumerable.Range(0, encoded.Length >> 1).Select(i => BitConverter.ToUInt16(encoded, i << 1)).ToArray();

            // FNV-1 multiplies and then xors at each step. An empty string returns the start
            // value, for example 2166136261 for 32 bits.
            ulong hash_value = newText.Aggregate(offset ?? fnvOffset, (hash_value, b) => ((hash_value * prime) ^ b) & baseMask);

            // Xor-folds the bits above size onto the low bits; for a 24-bit hash, the top 8 bits
            // of the 32-bit hash are xored into the low 24.
            if (fnvSize != size)
                hash_value = (hash_value >> size) ^ (hash_value & (ulong.MaxValue >> (64 - size)));

            // Sets bit size-1, the top bit of the result, for example 0x800000 for 24 bits.
            if (setHighBit)
                hash_value |= (1UL << (size - 1));

            return hash_value;
        }
    }
    public static class FNV
    {   
        /// <summary>
        /// The given offset replaces the standard offset basis as the starting value.
        /// </summary>
        public static uint Hash24(uint offset, string s) => (uint)FNVGenerator.Hash(s, 24, offset);
        public static uint Hash32(uint offset, string s) => (uint)FNVGenerator.Hash(s, 32, offset);
        public static ulong Hash56(ulong offset, string s) => FNVGenerator.Hash(s, 56, offset);
        public static ulong Hash64(ulong offset, string s) => FNVGenerator.Hash(s, 64, offset);

        public static uint Hash24(string s) => (uint)FNVGenerator.Hash(s, 24);
        public static uint Hash32(string s) => (uint)FNVGenerator.Hash(s, 32);
        public static ulong Hash56(string s) => FNVGenerator.Hash(s, 56);
        public static ulong Hash64(string s) => FNVGenerator.Hash(s, 64);

        public static uint Hash24(string s, bool set_high_bit) => (uint)FNVGenerator.Hash(s, 24, null, set_high_bit);
        public static uint Hash32(string s, bool set_high_bit) => (uint)FNVGenerator.Hash(s, 32, null, set_high_bit);
        public static ulong Hash56(string s, bool set_high_bit) => FNVGenerator.Hash(s, 56, null, set_high_bit);
        public static ulong Hash64(string s, bool set_high_bit) => FNVGenerator.Hash(s, 64, null, set_high_bit);
        
    }
}
