/*
 * Read-only lookup contract over a package's entry pointers: a count, lookup by one key, and
 * enumerations filtered by type, instance or both.
 */
using SolneNia.Data.IO.Core;
using System.Collections.Generic;

namespace SolneNia.Data.IO.Package;

public interface IPackageEntryQuery
{
    /// <summary>Gets number of contained entry pointers.</summary>
    public int EntryCount { get; }

    /// <summary>Gets one entry pointer with given key</summary>
    public IDBPFResourcePointer FindKey(IResourceKey key);
    public IEnumerable<IDBPFResourcePointer> FindAll();
    public IEnumerable<IDBPFResourcePointer> FindAllByType(uint type_id);
    public IEnumerable<IDBPFResourcePointer> FindAllByInstance(ulong instance);
    /// <summary>
    /// Takes several type ids in one call, where FindAllByType takes a single one.
    /// </summary>
    public IEnumerable<IDBPFResourcePointer> FindByTypes(uint[] types);
    public IEnumerable<IDBPFResourcePointer> FindByTypeAndInstance(uint type_id, ulong instance);
}
