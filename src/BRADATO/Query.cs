using SolneNia.Data.IO.Core;
using SolneNia.Shared;
using System.Collections.Generic;

namespace BRADATO
{
    /// <summary>
    /// The lookups of QueryBase run over the program's global files: the mods, the local thumbnail
    /// cache and the game files, in that order.
    /// </summary>
    public static class Query
    {
        /// <summary>
        /// Returns null when no resource of type T has this instance.
        /// </summary>
        public static T Find<T>(ulong instance, uint? group = default) where T : class, IPackedResource, new() =>
            AppModel.Instance.GlobalFiles.Find<T>(instance, group);

        public static IEnumerable<T> All<T>(uint? group = default, ulong? instance = default) =>
            AppModel.Instance.GlobalFiles.All<T>(group, instance);
    }
}
