/*
 * Plain holder for one lot: an id, a footprint key, lists of objects, script-less objects,
 * locators and WorldObject2 entries, and a trailing uint. Every list and the key start out empty,
 * so callers can add to them without null checks.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;

namespace SolneNia.Data.IO
{
    public class WorldLot
    {
        public WorldLot()
        {
            FootprintKey = new ResourceKey();
            Objects = new List<WorldObject>();
            ObjectsNoScript = new List<WorldObject>();
            Locators = new List<WorldLocator>();
            Objects2 = new List<WorldObject2>();
        }

        public uint LotID { get; set; }
        public ResourceKey FootprintKey { get; set; }
        public List<WorldObject> Objects { get; set; }
        public List<WorldObject> ObjectsNoScript { get; set; }
        public List<WorldLocator> Locators { get; set; }
        public List<WorldObject2> Objects2 { get; set; }
        public uint U1 { get; set; }

        public override string ToString() => $"Lot:{LotID}";
    }
}
