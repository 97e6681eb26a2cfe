/*
 * Contract for a cache of loaded resources keyed by resource key, with single removal, full
 * clearing, and clearing of only unmodified entries.
 */
using SolneNia.Data.IO.Core;
using System.Collections.Generic;

namespace SolneNia.Data.IO.Package;

public interface IPackageResourceCache
{
    bool TryGetValue(IResourceKey resource_key, out IPackedResource val);
    IPackedResource this[IResourceKey resource_key] { get; set; }
    void Remove(IResourceKey key);
    IEnumerable<IPackedResource> Values { get; }
    void Clear();
    void ClearUnmodified();
}
