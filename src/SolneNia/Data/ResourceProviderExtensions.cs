using System.Collections.Generic;

namespace SolneNia.Data
{
    public static class ResourceProviderExtensions
    {
        /// <summary>
        /// FindAll by the short names of its filters, e.g. FindAll(type, instance: id); a filter
        /// left null matches every resource.
        /// </summary>
        public static IEnumerable<IResourceHandle> FindAll(this IResourceProvider provider, uint? type = null, uint? group = null, ulong? instance = null)
            => provider.FindAll(type, group, instance, null, false);
    }
}
