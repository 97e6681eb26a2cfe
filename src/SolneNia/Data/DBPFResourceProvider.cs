/*
 * Provides two resource sources: a provider backed by one package, and a context that treats an
 * ordered collection of ResourceProvider instances as one provider. The context answers exact
 * lookups from the first provider that has the key. It concatenates FindAll results from all
 * providers in order without removing duplicates. Data for a handle is fetched through the handle
 * itself, so it comes from whichever provider produced that handle, under that provider's caching
 * setting.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data;
public class PackageResourceProvider : PackageResourceProviderBase
{
    /// <summary>
    /// Wraps the path in a new DBPFPackage and hands it to the package constructor below.
    /// </summary>
    public PackageResourceProvider(string package)
        : this(new DBPFPackage(package))
    { }

    public PackageResourceProvider(IDBPFPackage package) => Package = package;

    public override IDBPFPackage Package { get; }

    /// <summary>
    /// Produces text such as "[PackageResourceProvider] " followed by the filename. It uses the
    /// runtime type name, so subclasses show their own name.
    /// </summary>
    public override string ToString() => '[' + GetType().Name + "] " + Package.Filename;
}

public class ResourceContext : ResourceProvider, ICollection<ResourceProvider>
{
    private readonly IList<ResourceProvider> mProviders;

    public ResourceContext() : this(providers: new List<ResourceProvider>()) { }

    public ResourceContext(IList<ResourceProvider> providers) => mProviders = providers;

    public void Add(ResourceProvider item) => mProviders.Add(item);

    public void Clear() => mProviders.Clear();

    public bool Contains(ResourceProvider item) => mProviders.Contains(item);

    public void CopyTo(ResourceProvider[] array, int arrayIndex) => mProviders.CopyTo(array, arrayIndex);

    public int Count => mProviders.Count;

    /// <summary>
    /// Reports false whatever the wrapped list reports.
    /// </summary>
    public bool IsReadOnly => false;

    public bool Remove(ResourceProvider item) => mProviders.Remove(item);

    public IEnumerator<ResourceProvider> GetEnumerator() => mProviders.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => mProviders.GetEnumerator();

    /// <summary>
    /// Does not use useDefault. Instead it routes through the handle, whose Data method calls back
    /// into the handle's own provider rather than into this context.
    /// </summary>
    protected override IPackedResource FetchResourceData(Type t, IResourceHandle resourceHandle, bool useDefault) => resourceHandle.Data(t);

    /// <summary>
    /// Stops at the first provider that returns a non-null handle. The inherited two-part Find uses
    /// FindAll instead and likewise takes the first match in provider order.
    /// </summary>
    public override IResourceHandle Find(uint typeId, uint groupId, ulong instanceId)
    {
        IResourceHandle resourceHandle = null;
        foreach (ResourceProvider provider in mProviders)
        {
            resourceHandle = provider.Find(typeId, groupId, instanceId);
            if (resourceHandle != null)
                break;
        }
        return resourceHandle;
    }

    public override IEnumerable<IResourceHandle> FindAll(uint? typeId = null, uint? groupId = null, ulong? instanceId = null, string name = null, bool exactName = false)
    {
        using var enumerator = GetEnumerator();
        while (enumerator.MoveNext())
        {
            using var enumerator2 = enumerator.Current.FindAll(typeId, groupId, instanceId, name, exactName).GetEnumerator();
            while (enumerator2.MoveNext())
            {
                var resourceHandle = enumerator2.Current;
                yield return resourceHandle;
            }
        }
    }

    /// <summary>
    /// Forwards the three key parts to the wrapped handle while reporting the provider given here
    /// as its owner, so data fetched through it goes to that provider.
    /// </summary>
    public class CompositeResourceHandle : ResourceHandle
    {
        private readonly ResourceHandle mBasis;

        public CompositeResourceHandle(ResourceProvider provider, ResourceHandle basis)
            : base(provider)
            => mBasis = basis;

        public override ulong Instance => mBasis.Instance;

        public override uint Group => mBasis.Group;

        public override uint Type => mBasis.Type;
    }
}
