/*
 * Chains an ordered list of resource providers into one provider and also exposes that list for
 * editing. Single lookups ask each provider in list order and return the first non-null handle, so
 * earlier providers shadow later ones and Prepend gives a provider top priority. The type, group
 * and instance queries merge results lazily and drop handles whose key was already yielded.
 * FindAll and FindAllByTypeWithDuplicates pass every handle through. Dispose detaches and disposes
 * every provider.
 */
using SolneNia.Data.IO.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Package;

namespace SolneNia.Data;
public class CompositeResourceProvider : IResourceProvider, IList<IResourceProvider>, IDisposable
{
    /// <summary>
    /// Always a List&lt;IResourceProvider&gt;, because the constructors pass either a list or a new
    /// empty one. A List enumerator throws InvalidOperationException if the list changes while one
    /// of the lazy queries below is still being enumerated.
    /// </summary>
    private IList<IResourceProvider> providers;

    /// <summary>
    /// Copies the arguments into a new list, so later changes to the passed array do not affect
    /// lookup order. A null array gives an empty provider list.
    /// </summary>
    public CompositeResourceProvider(params IResourceProvider[] providers)
        : this(providers: providers?.ToList(), caching: false)
    {
    }

    public CompositeResourceProvider(List<IResourceProvider> providers = null, bool caching = false)
    {
        this.providers = providers ?? new List<IResourceProvider>();
        Caching = caching;
    }

    public void Dispose()
    {
        // Iterates over a snapshot array because each provider is removed from the live list
        // inside the loop, and enumerating the list itself would throw on the first removal.
        foreach (IResourceProvider provider in providers.ToArray())
        {
            providers.Remove(provider);
            provider.Dispose();
        }
    }

    /// <summary>
    /// Inserting at index 0 makes this provider the first one every Find consults, so its resources
    /// shadow same-keyed ones in providers that were already present.
    /// </summary>
    public void Prepend(IResourceProvider item) => providers.Insert(0, item);

    public IEnumerator<IResourceProvider> GetEnumerator() => providers.GetEnumerator();

    public void RemovePath(string path)
    {
        // Matches only package-backed providers whose package filename equals path under ordinal
        // string equality. The matches are collected into an array before removal, so Remove does
        // not change the sequence being enumerated. The removed providers are not disposed here.
        foreach (PackageResourceProviderBase provider in this.Where(x => x is PackageResourceProviderBase).Cast<PackageResourceProviderBase>().Where(x => x.Package.Filename == path).ToArray())
            Remove(provider);
    }

    public bool Caching { get; set; }

    /// <summary>
    /// Returns the handle from the first provider that finds the key, or null when the list is
    /// empty or no provider has it. For example, with providers [A, B] both holding the key, A's
    /// handle is returned and B is never asked.
    /// </summary>
    public IResourceHandle Find(IResourceKey resourceKey)
    {
        IResourceHandle resource = null;
        using (IEnumerator<IResourceProvider> enumerator = GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                IResourceProvider current = enumerator.Current;
                resource = current.Find(resourceKey);
                if (resource != null)
                    break;
            }
        }
        return resource;
    }

    /// <summary>
    /// Uses the same first-hit order as above. Which group counts as a match is left to each
    /// provider's own two-part Find.
    /// </summary>
    public IResourceHandle Find(uint typeId, ulong instanceId)
    {
        IResourceHandle resource = null;
        using (IEnumerator<IResourceProvider> enumerator = GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                resource = enumerator.Current.Find(typeId, instanceId);
                if (resource != null)
                    break;
            }
        }
        return resource;
    }

    public IResourceHandle Find(uint typeId, uint groupId, ulong instanceId)
    {
        IResourceHandle resource = null;
        using (IEnumerator<IResourceProvider> enumerator = GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                resource = enumerator.Current.Find(typeId, groupId, instanceId);
                if (resource != null)
                    break;
            }
        }
        return resource;
    }

    /// <summary>
    /// A lazy iterator: providers are queried only as the caller enumerates. A handle is yielded
    /// only if a ResourceKey built from it is not already in the seen list, so for a key present in
    /// both A and B, only A's handle appears. Each check scans the whole seen list.
    /// </summary>
    public IEnumerable<IResourceHandle> FindAllByType(uint typeId)
    {
        List<ResourceKey> resources = new List<ResourceKey>();
        using (IEnumerator<IResourceProvider> enumerator = GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                using (IEnumerator<IResourceHandle> enumerator2 = enumerator.Current.FindAllByType(typeId).GetEnumerator())
                {
                    while (enumerator2.MoveNext())
                    {
                        IResourceHandle resourceHandle = enumerator2.Current;
                        ResourceKey item = new ResourceKey(resourceHandle);
                        if (!resources.Contains(item))
                        {
                            resources.Add(item);
                            yield return resourceHandle;
                        }
                    }
                }
            }
        }
        yield break;
    }

    /// <summary>
    /// Uses the same first-seen deduplication as FindAllByType, filtered by group instead of type.
    /// </summary>
    public IEnumerable<IResourceHandle> FindAllByGroup(uint groupId)
    {
        List<ResourceKey> resources = new List<ResourceKey>();
        using var enumerator = GetEnumerator();
        while (enumerator.MoveNext())
        {
            using var enumerator2 = enumerator.Current.FindAllByGroup(groupId).GetEnumerator();
            while (enumerator2.MoveNext())
            {
                var resourceHandle = enumerator2.Current;
                ResourceKey item = new(resourceHandle);
                if (!resources.Contains(item))
                {
                    resources.Add(item);
                    yield return resourceHandle;
                }
            }
        }
    }

    public IEnumerable<IResourceHandle> FindAllByInstance(ulong instanceId)
    {
        List<ResourceKey> resources = new List<ResourceKey>();
        using var enumerator = GetEnumerator();
        while (enumerator.MoveNext())
        {
            using var enumerator2 = enumerator.Current.FindAllByInstance(instanceId).GetEnumerator();
            while (enumerator2.MoveNext())
            {
                var resourceHandle = enumerator2.Current;
                ResourceKey item = new(resourceHandle);
                if (!resources.Contains(item))
                {
                    resources.Add(item);
                    yield return resourceHandle;
                }
            }
        }
    }

    /// <summary>
    /// Goes through FindAll, so unlike the type, group and instance queries, the same key can be
    /// yielded once for each provider that holds it.
    /// </summary>
    public IEnumerable<IResourceHandle> FindAllByName(string name, bool exactName = false) => FindAll(name: name, exactName: exactName);

    /// <summary>
    /// Concatenates each provider's FindAll results in list order with no deduplication. Null
    /// filters are passed through unchanged for each provider to interpret.
    /// </summary>
    public IEnumerable<IResourceHandle> FindAll(uint? typeId = null, uint? groupId = null, ulong? instanceId = null, string name = null, bool exactName = false)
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
    /// Works like FindAllByType without the seen-key check. Every provider's matches are yielded,
    /// so shadowed copies in later providers also appear, after the earlier ones.
    /// </summary>
    public IEnumerable<IResourceHandle> FindAllByTypeWithDuplicates(uint typeId)
    {
        using var enumerator = GetEnumerator();
        while (enumerator.MoveNext())
        {
            using var enumerator2 = enumerator.Current.FindAllByType(typeId).GetEnumerator();
            while (enumerator2.MoveNext())
            {
                var resourceHandle = enumerator2.Current;
                yield return resourceHandle;
            }
        }
    }

    /// <summary>
    /// Appends at the end, so the new provider is consulted last by the Find methods.
    /// </summary>
    public void Add(IResourceProvider item) => providers.Add(item);

    public void Clear() => providers.Clear();

    public bool Contains(IResourceProvider item) => providers.Contains(item);

    public bool Remove(IResourceProvider item) => providers.Remove(item);
    public void CopyTo(IResourceProvider[] array, int arrayIndex) => providers.CopyTo(array, arrayIndex);

    public int Count => providers.Count;

    public bool IsReadOnly => providers.IsReadOnly;

    public int IndexOf(IResourceProvider item) => providers.IndexOf(item);

    public void Insert(int index, IResourceProvider item) => providers.Insert(index, item);

    public void RemoveAt(int index) => providers.RemoveAt(index);

    public IResourceProvider this[int index]
    {
        get => providers[index];
        set => providers[index] = value;
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
