/*
 * Orders every pack id with the base game first, then by the first letter of its name in E, G, S,
 * F order. Letters outside that list get -1 and sort ahead of E. NewSPs is then moved to sit right
 * after LastOldSP.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.IO.BuyBuild;

public static class PackIDSorter
{
    public static PackID[] GetPackIDsSorted()
    {
        var sort = new string[] { "E", "G", "S", "F" }.ToList();
        // Distinct: BaseGame and None are one value, which GetValues lists twice.
        var sorted = Enum.GetValues(typeof(PackID)).OfType<PackID>().Distinct()
            .OrderByDescending(x => x == PackID.BaseGame)
            .ThenBy(x => sort.IndexOf(x.ToString()[..1]))
            .ToList();

        // If LastOldSP were absent, IndexOf gives -1, the index is 0 and the new ids go to the
        // front.
        var index = sorted.IndexOf(LastOldSP) + 1;
        foreach (var item in NewSPs)
        {
            sorted.Remove(item);
            sorted.Insert(index++, item);
        }

        return sorted.ToArray();
    }

    private static PackID[] NewSPs = { PackID.SP46_HomeChefHustle, PackID.SP49_CrystalCreations };
    private static PackID LastOldSP = PackID.SP18_Paranormal;
}
