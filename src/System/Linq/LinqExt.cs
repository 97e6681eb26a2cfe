/*
 * Small query helpers: find the first item or all items that pass every filter, or find an index
 * by predicate. ArrayTraverse steps through every index of a multidimensional array.
 */
namespace System.Linq
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    public static class LinqExtensions
    {
        public static T FindMatch<T>(this IEnumerable<T> e, params Func<T, bool>[] filters)
        {
            // With no filters All is true, so the first element is returned, or default when the
            // sequence is empty.
            return e.FirstOrDefault(x => filters.All<Func<T, bool>>(y => y(x)));
        }

        public static IEnumerable<T> FindMatches<T>(this IEnumerable<T> e, params Func<T, bool>[] filters)
        {
            return e.Where(x => filters.All<Func<T, bool>>(y => y(x)));
        }

        /// <summary>
        /// Zero-based index of the first match. When nothing matches, it returns the item count,
        /// e.g. 2 for two items.
        /// </summary>
        public static int FindIndex<T>(this IEnumerable<T> items, Predicate<T> predicate)
        {
            var index = 0;
            foreach (var item in items)
            {
                if (predicate(item))
                {
                    break;
                }
                index++;
            }
            return index;
        }
    }
}

namespace System.ArrayExtensions
{
    /// <summary>
    /// An odometer over the index tuples of an array of any rank. Position starts at all zeros, and
    /// the first dimension changes fastest.
    /// </summary>
    internal class ArrayTraverse
    {
        public int[] Position;
        private int[] maxLengths;

        public ArrayTraverse(Array array)
        {
            maxLengths = new int[array.Rank];
            for (int i = 0; i < array.Rank; ++i)
            {
                // Stores the last valid index; a zero-length dimension gives -1.
                maxLengths[i] = array.GetLength(i) - 1;
            }
            Position = new int[array.Rank];
        }

        /// <summary>
        /// Increments the lowest dimension still below its maximum and zeroes the ones before it.
        /// It returns false once all dimensions are at their maximum. For 2x2: (0,0), (1,0), (0,1),
        /// (1,1), then false.
        /// </summary>
        public bool Step()
        {
            for (int i = 0; i < Position.Length; ++i)
            {
                if (Position[i] < maxLengths[i])
                {
                    Position[i]++;
                    for (int j = 0; j < i; j++) Position[j] = 0;
                    return true;
                }
            }
            return false;
        }
    }
}
