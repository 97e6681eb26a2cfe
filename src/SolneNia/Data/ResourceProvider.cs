/*
 * Base for resource providers. Every lookup overload funnels into either the abstract exact Find
 * or the abstract FindAll. Data loading goes through GetResourceData, which wraps the abstract
 * FetchResourceData with an optional per-provider cache. Subclasses supply only those three
 * abstract members.
 */
using SolneNia.Data.IO.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Package;

namespace SolneNia.Data;
public abstract class ResourceProvider : IResourceProvider, IDisposable
{
    /// <summary>
    /// Keyed by handle equality, and ResourceHandle compares by type, group and instance, so two
    /// separate handles for the same key share one entry. Nothing here removes entries: turning
    /// Caching off only bypasses them, and turning it back on reuses them.
    /// </summary>
    private readonly Dictionary<IResourceHandle, IPackedResource> mCache;
    private bool mCaching;

    protected ResourceProvider() => mCache = new Dictionary<IResourceHandle, IPackedResource>();

    public bool Caching
    {
        get => mCaching;
        set => mCaching = value;
    }

    /// <summary>
    /// A null key gives null rather than throwing.
    /// </summary>
    public IResourceHandle Find(IResourceKey resourceKey) => resourceKey == null ? null : Find(resourceKey.Type, resourceKey.Group, resourceKey.Instance);

    public abstract IResourceHandle Find(uint typeId, uint groupId, ulong instanceId);

    /// <summary>
    /// Returns the first match in FindAll order for that type and instance in any group, or null if
    /// there is none.
    /// </summary>
    public IResourceHandle Find(uint typeId, ulong instanceId) => FindAll(typeId, instanceId: new ulong?(instanceId)).FirstOrDefault();

    public IEnumerable<IResourceHandle> FindAllByType(uint typeId) => FindAll(typeId: typeId);

    public IEnumerable<IResourceHandle> FindAllByGroup(uint groupId) => FindAll(groupId: groupId);

    public IEnumerable<IResourceHandle> FindAllByInstance(ulong instanceId) => FindAll(instanceId: new ulong?(instanceId));

    public IEnumerable<IResourceHandle> FindAllByName(string name, bool exactName = false) => FindAll(name: name, exactName: exactName);

    public abstract IEnumerable<IResourceHandle> FindAll(
      uint? typeId = null,
      uint? groupId = null,
      ulong? instanceId = null,
      string name = null,
      bool exactName = false);

    public virtual void Dispose() { }

    /// <summary>
    /// The cast throws InvalidCastException if the fetched object is not a TResource; a null result
    /// stays null.
    /// </summary>
    public TResource GetResourceData<TResource>(IResourceHandle resourceHandle, bool useDefault) where TResource : class, IPackedResource, new() => (TResource)this.GetResourceData(t: typeof(TResource), resourceHandle: resourceHandle, useDefault: useDefault);

    protected abstract IPackedResource FetchResourceData(
      Type t,
      IResourceHandle resourceHandle,
      bool useDefault);

    public IPackedResource GetResourceData(
      Type t,
      IResourceHandle resourceHandle,
      bool useDefault)
    {
        // With caching on and an entry present, the cached object is returned without calling
        // FetchResourceData.
        IPackedResource resource = this.mCaching && this.mCache.ContainsKey(resourceHandle) ? this.mCache[resourceHandle] : this.FetchResourceData(t, resourceHandle, useDefault);
        // Null results are never stored, so a missing resource is fetched again on every call.
        if (this.mCaching && resource != null)
            this.mCache[resourceHandle] = resource;
        return resource;
    }
}
