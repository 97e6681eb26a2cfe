using SolneNia.Data.IO.Core;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace SolneNia.Data.IO.Package;

/// <summary>
/// A package combines entry lookup, instance naming and change notification, so views bound to it
/// refresh when entries are added or removed.
/// </summary>
public interface IDBPFPackage : INotifyCollectionChanged, INotifyPropertyChanged, IDisposable, IPackageEntryQuery, INameMap
{
    /// <summary>Whether or not the input package is in merged mode.</summary>
    public bool IsMerged { get; }
    /// <summary>Whether or not the input package is one of the game packages.</summary>
    public bool IsGameFile { get; }
    /// <summary>
    /// Header of the package file being read or written.
    /// </summary>
    DBPFHeader Header { get; }
    /// <summary>Enables the resource on the fly resource cache</summary>
    bool Cache { get; set; }
    public string Filename { get; set; }

    /// <summary>Gets associated entry pointers.</summary>
    public IEnumerable<IDBPFResourcePointer> Entries { get; }
    /// <summary>Add a new resource to this package.</summary>
    public void Add(IPackedResource resource, DBPFCompressionType compression_type = DBPFCompressionType.Zlib);
    /// <summary>Remove a resource from this package.</summary>
    public void Remove(IPackedResource resource);
    /// <summary>
    /// Removes by key alone, for callers that hold no loaded resource object.
    /// </summary>
    public void Remove(IResourceKey key);
    /// <summary>After the entry pointers are set, the package data is ready to be written.
    /// Upon this event, the package assign actual offsets for each entry then write the pointers,
    /// the actual data stream, then patch up the pointers with regard to the data stream offsets.
    /// This method can also be called after updating some pointers' properties, in case they're changed.</summary>
    public void Flush();
    /// <summary>Reorganized the resource pointers by offsets so the package reduced their size to minimum</summary>
    public void Defragment();

    /// <summary>
    /// Both out_file and temp_file default to null, so callers may omit either; inline selects an
    /// alternative save mode.
    /// </summary>
    public void Save(string out_file = null, bool inline = false, string temp_file = null);

    /// <summary>
    /// Overloads accept either a key or an entry pointer; nocache asks for a fresh load that
    /// bypasses the resource cache. T needs a parameterless constructor so the package can create
    /// the resource before filling it.
    /// </summary>
    public T FetchResource<T>(IResourceKey key)
        where T : class, IPackedResource, new();
    public T FetchResource<T>(IResourceKey key, bool nocache = false)
        where T : class, IPackedResource, new();
    public T FetchResource<T>(IDBPFResourcePointer index)
        where T : class, IPackedResource, new();
    public T FetchResource<T>(IDBPFResourcePointer index, bool nocache = false)
        where T : class, IPackedResource, new();

    /// <summary>
    /// Non-generic form for callers that know the resource type only at run time.
    /// </summary>
    public IPackedResource FetchResource(Type t, IResourceKey key, bool nocache = false);
    public IPackedResource FetchResource(Type t, IDBPFResourcePointer key, bool nocache = false);

    /// <summary>Clears off unmodified resources' caches <see cref="IPackedResource.File"/> <see cref="IMetaData.Stream"/>.</summary>
    public void ClearUnmodified();

    /// <summary>
    /// Raised when a contained resource changes, letting listeners refresh without rescanning every
    /// entry.
    /// </summary>
    public event EventHandler<ResourceUpdatedEventArgs> ResourceUpdated;

    /** stats */
    /// <summary>Total disk file size when unsaved</summary>
    public long DiskSize { get; }
    /// <summary>Defragmented disk size if saved now</summary>
    public long DefragmentedSize { get; }
    /// <summary>
    /// Byte counts used for size statistics, alongside DiskSize and DefragmentedSize.
    /// </summary>
    public long IndexSize { get; }
    public long DataStreamSize { get; }
    public long FragmentedSize { get; }
}
