using System.Collections.Generic;

namespace SolneNia.Data
{
    /// <summary>
    /// FindAll under the short filter names the callers use (type, group, instance).
    /// </summary>
    public static class ResourceProviderExtensions
    {
        public static IEnumerable<IResourceHandle> FindAll(this IResourceProvider provider, uint? type = null, uint? group = null, ulong? instance = null) =>
            provider.FindAll(typeId: type, groupId: group, instanceId: instance);

        /// <summary>
        /// As above for an instance kept as a signed number, as the file table stores it.
        /// </summary>
        public static IEnumerable<IResourceHandle> FindAll(this IResourceProvider provider, long instance, uint? type = null, uint? group = null) =>
            provider.FindAll(typeId: type, groupId: group, instanceId: (ulong)instance);
    }
}
