using SolneNia.Data;
using SolneNia.Data.IO.Package;
using System.Collections.Generic;

namespace BRADATO
{
    /// <summary>
    /// The world packages that are open beside the game file index; the game file cruiser searches
    /// them too.
    /// </summary>
    public static class WorldQuery
    {
        public static List<World> Worlds { get; } = new List<World>();
    }

    public class World : PackageResourceProvider
    {
        public World(IDBPFPackage package) : base(package) { }

        public IEnumerable<IResourceHandle> FindAll(ulong? instance = null, uint? group = null) => FindAll(null, group, instance);
    }
}
