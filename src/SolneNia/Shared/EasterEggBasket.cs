/*
 * Holds the easter eggs enabled for a package. Init empties the list, then adds Easter when the
 * package name contains "easter" in any letter case.
 */
using System;
using System.Collections.Generic;

namespace SolneNia.Shared;

class EasterEggBasket {
    public static List<EasterEgg> Basket { get; set; } = new();
    public static bool Has(EasterEgg egg) => Basket.Contains(egg);

    public static void Init(string packageName) {
        Basket.Clear();
        packageName = packageName.ToLower();

        if (packageName.Contains("easter")) Basket.Add(EasterEgg.Easter);
    }
}
