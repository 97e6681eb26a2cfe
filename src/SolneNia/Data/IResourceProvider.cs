/*
 * Resource access contracts: a provider looks resources up by key, by type, group and instance
 * ids, or by name, and returns handles. A handle is itself a resource key, links back to its
 * provider, reads its data as a requested packed-resource type and can save it. PackedResourceDB
 * adds saving a resource under a key and committing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data
{
    public interface IResourceHandle : IResourceKey, INotifyPropertyChanged, IEquatable<IResourceKey>
    {
        IResourceProvider Provider { get; }
        IPackedResource Data(Type t);
        /// <summary>
        /// The class and new() constraints require a reference type with a public parameterless
        /// constructor, so an implementation can create an empty instance.
        /// </summary>
        TResource Data<TResource>() where TResource : class, IPackedResource, new();
        void Save();
    }

    public interface IResourceProvider : IDisposable
    {
        bool Caching { get; set; }
        IResourceHandle Find(IResourceKey resourceKey);
        IResourceHandle Find(uint typeId, ulong instanceId);
        IResourceHandle Find(uint typeId, uint groupId, ulong instanceId);
        IEnumerable<IResourceHandle> FindAllByType(uint typeId);
        IEnumerable<IResourceHandle> FindAllByGroup(uint groupId);
        IEnumerable<IResourceHandle> FindAllByInstance(ulong instanceId);
        IEnumerable<IResourceHandle> FindAllByName(string name, bool exactName = false);
        /// <summary>
        /// Every filter defaults to null or false, so callers pass only the filters they need by
        /// name.
        /// </summary>
        IEnumerable<IResourceHandle> FindAll(uint? typeId = null, uint? groupId = null, ulong? instanceId = null, string name = null, bool exactName = false);
    }

    public interface PackedResourceDB : IResourceProvider, IDisposable
    {
        void Save(IResourceKey key, IPackedResource resource);
        void Commit();
    }
}
