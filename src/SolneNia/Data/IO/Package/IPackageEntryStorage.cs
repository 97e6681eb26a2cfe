using SolneNia.Data.IO.Core;
using System.Collections.Generic;

namespace SolneNia.Data.IO.Package;

/// <summary>
/// Mutable store behind a package. UpdateIndex refreshes lookups after a pointer changes, so call
/// it whenever a key or location is edited.
/// </summary>
public interface IPackageEntryStorage : IPackageEntryQuery
{
    public IEnumerable<IDBPFResourcePointer> Items { get; }

    public void Clear();
    /// <summary>Appends an entry pointer to the storage.</summary>
    /// <param name="entry">Entry pointer created by this package.</param>
    public void Add(IDBPFResourcePointer entry);
    public void Remove(IDBPFResourcePointer entry);
    public bool Contains(IResourceKey resource_key);
    public void AddEntries(IEnumerable<IDBPFResourcePointer> elist);
    public void UpdateIndex(IDBPFResourcePointer index);
}
