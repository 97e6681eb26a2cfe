/*
 * Base handle that identifies a resource by type, group and instance and remembers the provider
 * that produced it. Equality, hashing and ordering use only the three key parts, never the
 * provider, while Data asks that provider to load the resource.
 */
using SolneNia.Data.IO.Core;
using SolneNia.ViewModels;
using System;
using System.ComponentModel;

namespace SolneNia.Data;

public abstract class ResourceHandle : ViewModelBase, IResourceHandle, IResourceKey, INotifyPropertyChanged
{
    private readonly IResourceProvider mProvider;

    protected ResourceHandle(IResourceProvider provider) => mProvider = provider;

    public IResourceProvider Provider => mProvider;

    public virtual ulong Instance { get; set; }

    public virtual uint Group { get; set; }

    public virtual uint Type { get; set; }

    public override bool Equals(object obj)
    {
        if (obj == null)
            return false;

        if (ReferenceEquals(this, obj))
            return true;

        return Equals((IResourceKey)obj);
    }

    public void Set(IResourceKey other)
    {
        Type = other.Type;
        Group = other.Group;
        Instance = other.Instance;
    }

    public bool Equals(IResourceKey x, IResourceKey y) => x.Instance == y.Instance && x.Type == y.Type && x.Group == y.Group;

    public int GetHashCode(IResourceKey obj) => obj.GetHashCode();

    public override int GetHashCode() => ResourceKey.GenerateResourceKeyHashCode(key: this);

    /// <summary>
    /// Two handles from different providers are equal whenever their type, group and instance
    /// match.
    /// </summary>
    public bool Equals(IResourceKey other) => Instance == other.Instance && Type == other.Type && Group == other.Group;

    /// <summary>
    /// Orders by instance first, then by type, then by group. For example, instance 1 of type 5
    /// sorts before instance 2 of type 0.
    /// </summary>
    public int CompareTo(IResourceKey other)
    {
        int result = Instance.CompareTo(other.Instance);
        if (result == 0)
            result = Type.CompareTo(other.Type);
        if (result == 0)
            result = Group.CompareTo(other.Group);
        return result;
    }

    /// <summary>
    /// The provider must derive from ResourceProvider; otherwise the as-cast yields null and the
    /// call throws NullReferenceException. useDefault is always passed as false.
    /// </summary>
    public IPackedResource Data(Type t) => (mProvider as ResourceProvider).GetResourceData(t, this, false);

    public TResource Data<TResource>() where TResource : class, IPackedResource, new() => (mProvider as ResourceProvider).GetResourceData<TResource>(this, false);

    public virtual void Save() { }

    /// <summary>
    /// Formats the key as fixed-width hex: type 0x370EFD6E, group 0 and instance 1 give
    /// [370EFD6E:00000000:0000000000000001].
    /// </summary>
    public override string ToString() => $"[{Type:X8}:{Group:X8}:{Instance:X16}]";
}
