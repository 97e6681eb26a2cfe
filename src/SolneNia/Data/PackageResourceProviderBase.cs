/*
 * Base for providers that serve resources from one package. Lookups query the package index and
 * wrap each matching pointer in a PackageResourceHandle tied to this provider. Fetching data casts
 * the handle back and asks the package to load the entry it points to. Commit writes the package
 * out through Package.Save.
 */
using SolneNia.Data.IO.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Package;

namespace SolneNia.Data;

public abstract class PackageResourceProviderBase : ResourceProvider, PackedResourceDB
{
    public abstract IDBPFPackage Package { get; }

    /// <summary>
    /// Returns null when the package has no entry for this exact type, group and instance.
    /// </summary>
    public override IResourceHandle Find(uint type_id, uint group_id, ulong instance_id)
    {
        ResourceHandle resource = null;
        ResourceKey key = new(type_id, group_id, instance_id);

        IDBPFResourcePointer pointer = Package.FindKey(key);
        if (pointer != null)
            resource = new PackageResourceHandle(this, pointer);

        return resource;
    }

    public virtual void Save(IResourceKey key, IPackedResource resource) { }

    public void Commit() => Package.Save();

    /// <summary>
    /// Starts from the package's type lookup when a type is given, otherwise from every entry, then
    /// narrows by group and instance. Nothing runs until the result is enumerated, and each
    /// enumeration creates new handle objects. For example, type T with a null group and instance 5
    /// yields every entry of type T with instance 5 in any group.
    /// </summary>
    public override IEnumerable<IResourceHandle> FindAll(uint? type_id = null, uint? group_id = null, ulong? instance_id = null, string name = null, bool exact_name = false)
    {
        IQueryable<IDBPFResourcePointer> enumerable = null;

        if (type_id.HasValue)
            enumerable = Package.FindAllByType(type_id.Value).AsQueryable<IDBPFResourcePointer>();
        else
            enumerable = Package.FindAll().AsQueryable<IDBPFResourcePointer>();

        if (group_id.HasValue)
            enumerable = enumerable.Where<IDBPFResourcePointer>(x => x.Group == group_id);
        if (instance_id.HasValue)
            enumerable = enumerable.Where<IDBPFResourcePointer>(x => x.Instance == instance_id);

        return enumerable.Select<IDBPFResourcePointer, PackageResourceHandle>(x => new PackageResourceHandle(this, x));
    }

    protected override IPackedResource FetchResourceData(Type t, IResourceHandle resourceHandle, bool useDefault)
    {
        // Requires a handle produced by this class's lookups; any other handle type makes the cast
        // throw InvalidCastException.
        PackageResourceHandle packageResourceHandle = (PackageResourceHandle)resourceHandle;
        return Package.FetchResource(t, packageResourceHandle.PackageResourcePointer, false);
    }

    public class PackageResourceHandle(ResourceProvider provider, IDBPFResourcePointer packageResourcePointer) : ResourceHandle(provider)
    {
        private readonly IDBPFResourcePointer package_resource_pointer = packageResourcePointer;

        public override ulong Instance => package_resource_pointer.Instance;

        public override uint Group => package_resource_pointer.Group;

        public override uint Type => package_resource_pointer.Type;

        /// <summary>
        /// Reads the filename through the owning provider, so the provider passed in must be a
        /// PackageResourceProviderBase or the cast throws.
        /// </summary>
        public string PackageName => ((PackageResourceProviderBase)Provider).Package.Filename;

        public IDBPFResourcePointer PackageResourcePointer => package_resource_pointer;
    }
}
