/*
 * Groups items by which bits of a flag value they have set, mapping each bit's key to the names of
 * the items carrying it. The general overload works with any flag type, given a test and a key
 * formatter; the uint overload supplies single-bit masks.
 */
using SolneNia.Data.IO.Core;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRADATO
{
    public static class QueryFlags
    {
        public static IEnumerable<KeyValuePair<string, ICollection<string>>> GroupByFlags<T>(this IEnumerable<T> src, Func<T, uint> flagFunc, Func<T, string> nameFunc)
        {
            string keyNameFunc(uint u)
            {
                return u.ToString("X8");
            }

            // Masks 1<<0 through 1<<30; Range(0, 31) gives 31 values, so bit 0x80000000 is never
            // tested.
            var list = Enumerable.Range(0, 31).Select(x => 1u << x).ToArray();

            // Each name carries the full flags; for example, "Foo:00000005" lands under keys
            // 00000001 and 00000004.
            return GroupByFlags(src,
                (T x) => nameFunc(x) + ":" + flagFunc(x).ToString("X8"),
                keyNameFunc,
                (T o, uint bitMask) => (flagFunc(o) & bitMask) != 0,
                list);
        }

        public static IEnumerable<KeyValuePair<string, ICollection<string>>>
            GroupByFlags<T, TFlag> (
                this IEnumerable<T> src,
                Func<T, string> valueNameFunc,
                Func<TFlag, string> keyNameFunc,
                Func<T, TFlag, bool> hasFlag,
                IEnumerable<TFlag> range
            )
        {
            // Cross-joins every item with every flag and keeps the pairs where hasFlag holds. It
            // then groups the names by formatted key, with groups in order of first occurrence and
            // duplicate names dropped within a group.
            return
            from o in src.Select(o => new { o, name = valueNameFunc(o) })
            from bitMask in range
            select new { o, bitMask } into a
            where hasFlag(a.o.o, a.bitMask)
            select new { a.o.name, bitMask = keyNameFunc(a.bitMask) }
            into x
            group x by x.bitMask into x
            select new KeyValuePair<string, ICollection<string>>
            (
                 x.Key,
                 x.Select(y => y.name).Distinct().ToArray()
            );
        }
    }
}
