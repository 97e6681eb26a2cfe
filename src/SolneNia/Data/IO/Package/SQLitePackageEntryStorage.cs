/*
 * Keeps package entry records in an in-memory SQLite table and answers lookups by type, group and
 * instance. The constructor creates the table and its indexes, including a unique one over type,
 * group and instance, so the table holds at most one row per resource key. Single adds and removes
 * first find the row by key and then update, insert or delete it by its Id. AddEntries writes a
 * batch as one multi-row insert inside a transaction. Instances are stored as signed 64-bit
 * values, so every instance query casts the unsigned instance to long before comparing.
 */
using System.ComponentModel;
using System.Text;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;
using SQLite;

namespace SolneNia.Data.IO.Package;

public class SQLitePackageEntryStorage : IPackageEntryStorage, IPackageEntryQuery
{
    public SQLitePackageEntryStorage()
    {
        // A ":memory:" database lives only as long as this connection, so its contents are never
        // persisted.
        connection = new SQLiteConnection(":memory:", true);
        connection.CreateTable<SQLitePackageEntry>();
        connection.CreateIndex("T_Index", nameof(SQLitePackageEntry), new[] { "Type" });
        connection.CreateIndex("G_Index", nameof(SQLitePackageEntry), new[] { "Group" });
        connection.CreateIndex("I_Index", nameof(SQLitePackageEntry), new[] { "Instance" });
        connection.CreateIndex("TG_Index", nameof(SQLitePackageEntry), new[] { "Type", "Group" });
        connection.CreateIndex("TI_Index", nameof(SQLitePackageEntry), new[] { "Type", "Instance" });
        // Unique index: inserting a second row with an existing type, group and instance fails.
        connection.CreateIndex("TGI_Index", nameof(SQLitePackageEntry), new[] { "Type", "Group", "Instance" }, true);
    }

    public int EntryCount => connection.ExecuteScalar<int>("select count(*) from SQLitePackageEntry");

    public IDBPFResourcePointer? FindKey(IResourceKey key)
    {
        // The instance is cast to long to match the stored column; the first matching row is
        // returned, or null if none matches.
        var __instance = (long)key.Instance;
        var __type = key.Type;
        var __group = key.Group;
        return connection.Table<SQLitePackageEntry>().Where(x => x.Type == __type && x.Group == __group && x.Instance == __instance).FirstOrDefault();
    }

    public IEnumerable<IDBPFResourcePointer> FindAll(Func<IDBPFResourcePointer, bool> selector)
    {
        // Loads every row into memory and filters there, since an arbitrary delegate cannot be
        // turned into SQL; the filter runs when the result is enumerated.
        return connection.Table<SQLitePackageEntry>().ToList().Where(x => selector(x));
    }

    public IEnumerable<IDBPFResourcePointer> FindAll()
    {
        return connection.Table<SQLitePackageEntry>().ToList();
    }

    public IEnumerable<IDBPFResourcePointer> FindAllByType(uint type_id)
    {
        // Filtered queries are materialised into arrays, so changes made to the table afterwards
        // are not reflected in the result.
        return connection.Table<SQLitePackageEntry>().Where(x => x.Type == type_id).ToArray();
    }

    public IEnumerable<IDBPFResourcePointer> FindAllByInstance(ulong instance)
    {
        var __i = (long)instance;
        return connection.Table<SQLitePackageEntry>().Where(x => x.Instance == __i).ToArray();
    }

    public IEnumerable<IDBPFResourcePointer> FindByTypes(uint[] types)
    {
        return connection.Table<SQLitePackageEntry>().Where(x =>
            types.Contains(x.Type)).ToArray();
    }
        
    public IEnumerable<IDBPFResourcePointer> FindByTypeAndInstance(uint type_id, ulong instance)
    {
        var __i = (long)instance;
        var __type = type_id;
        return connection.Table<SQLitePackageEntry>().Where(x => x.Type == __type && x.Instance == __i).ToArray();
    }

    public IEnumerable<IDBPFResourcePointer> Items => FindAll();

    public void Clear()
    {
        connection.Execute("delete from SQLitePackageEntry");
    }

    public void Add(IDBPFResourcePointer entry)
    {

        // Works as an upsert: the entry itself serves as the key, and an existing row with the
        // same type, group and instance is overwritten in place.
        if (FindKey(entry) is SQLitePackageEntry existing)
        {
            // An entry that is already an SQLitePackageEntry is updated directly and receives the
            // existing row's Id; any other pointer is copied first.
            var converted = entry as SQLitePackageEntry ?? new SQLitePackageEntry(entry);
            converted.Id = existing.Id;
            connection.Update(converted);
        }
        else
        {
            // New rows are inserted as a copy, so the caller's object does not receive the
            // generated Id.
            var result = connection.Insert(new SQLitePackageEntry(entry));
        }
    }

    public void Remove(IDBPFResourcePointer entry)
    {

        // Deletion goes through the stored row found for the key, so a pointer of any type works
        // and a missing key is ignored.
        if (FindKey(entry) is SQLitePackageEntry existing)
        {
            connection.Delete(existing);
        }
    }
    public bool Contains(IResourceKey resource_key)
    {
        return FindKey(resource_key) != null;
    }

    public void AddEntries(IEnumerable<IDBPFResourcePointer> elist)
    {
        // Empty input returns early; otherwise BuildInsertQuery would produce a statement with no
        // value rows.
        if (!elist.Any()) return;
        var query = BuildInsertQuery(elist);
        // All rows go in one statement inside a transaction. If any row collides with the unique
        // key index, or the statement fails for another reason, nothing from the batch is kept and
        // the exception is rethrown.
        connection.BeginTransaction();
        try
        {
            connection.Execute(query.ToString());
            connection.Commit();
        }
        catch (Exception e)
        {
            connection.Rollback();
            throw;
        }
    }

    public void AddEntries2(IEnumerable<IDBPFResourcePointer> elist)
    {
        if (!elist.Any()) return;
        var query = BuildInsertQuery(elist);
        connection.BeginTransaction();
        try
        {
            connection.Execute(query.ToString());
            connection.Commit();
        }
        catch (Exception e)
        {
            connection.Rollback();
            throw;
        }
    }

    private static StringBuilder BuildInsertQuery(IEnumerable<IDBPFResourcePointer> elist)
    {
        // Values are formatted with the invariant culture so numbers never pick up locale
        // separators. Instance is cast to long and CompressionType to its numeric value to match
        // the columns; e.g. type 1, group 2, instance 3 starts a row "(1,2,3,".
        var sb = new StringBuilder("insert  into SQLitePackageEntry (\"Type\",\"Group\",\"Instance\",\"Offset\",\"Size\",\"SizeDecompressed\",\"Committed\",\"CompressionType\") values ");

        foreach (var e in elist)
        {
            sb.Append(
                FormattableString.Invariant($"({e.Type},{e.Group},{(long)e.Instance},{e.Offset},{e.Size},{e.SizeDecompressed},{e.Committed},{(ushort)e.CompressionType}),")
            );
        }
        // Drops the trailing comma left by the last value row.
        sb.Remove(sb.Length - 1, 1);
        return sb;
    }

    public void UpdateIndex(IDBPFResourcePointer index)
    {
        // The cast throws for any pointer that is not an SQLitePackageEntry; the row is matched by
        // its Id.
        connection.Update((SQLitePackageEntry)index);
    }

    private SQLiteConnection connection;

    /// <summary>
    /// Row type for the table and a pointer implementation in its own right. Members marked Ignore
    /// are exposed only through the interfaces and are not stored as columns.
    /// </summary>
    public class SQLitePackageEntry : IDBPFResourcePointer, INotifyPropertyChanged, IEquatable<IResourceKey>
    {
        public override bool Equals(object? obj)
        {
            // Equality and hashing use only type, group and instance, so rows with different Ids
            // or offsets still compare equal.
            return Equals(obj as IResourceKey);
        }

        public override int GetHashCode()
        {

            return ResourceKey.GenerateResourceKeyHashCode(this);
        }
        public SQLitePackageEntry()
        {
        }

        public SQLitePackageEntry(IDBPFResourcePointer entry)
        {
            // CompressionType and Instance are set through the interface members, which convert
            // the enum to ushort and the unsigned instance to long.
            Committed = entry.Committed;
            ((IDBPFResourcePointer)this).CompressionType = entry.CompressionType;
            Offset = entry.Offset;
            Size = entry.Size;
            SizeDecompressed = entry.SizeDecompressed;
            Type = entry.Type;
            Group = entry.Group;
            ((IResourceKey)this).Instance = entry.Instance;
        }

        /// <summary>
        /// Row identity assigned by SQLite on insert; Add and Remove rely on it to target an
        /// existing row.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        public int Id
        {
            get => _Id;
            set
            {
                if (_Id == value)
                    return;
                _Id = value;
                OnPropertyChanged("Id");
            }
        }

        public uint Type
        {
            get => _Type;
            set
            {
                if (_Type == value)
                    return;
                _Type = value;
                OnPropertyChanged("Type");
            }
        }

        public uint Group
        {
            get => _Group;
            set
            {
                if (_Group == value)
                    return;
                _Group = value;
                OnPropertyChanged("Group");
            }
        }

        /// <summary>
        /// Stored signed: an instance above long.MaxValue keeps its bits but is saved as a negative
        /// number, and IResourceKey.Instance turns it back into the same ulong.
        /// </summary>
        public long Instance
        {
            get => _Instance;
            set
            {
                if (_Instance == value)
                    return;
                _Instance = value;
                OnPropertyChanged(nameof(IResourceKey.Instance));
                OnPropertyChanged("Instance");
            }
        }

        public uint Offset
        {
            get => _Offset;
            set
            {
                if (_Offset == value)
                    return;
                _Offset = value;
                // Offset and Size also announce NextOffset under its explicit interface name,
                // since that value is computed from both.
                OnPropertyChanged("SolneNia.Data.IO.Package.IDBPFResourcePointer.NextOffset");
                OnPropertyChanged("Offset");
            }
        }

        public uint Size
        {
            get => _Size;
            set
            {
                if (_Size == value)
                    return;
                _Size = value;
                OnPropertyChanged("SolneNia.Data.IO.Package.IDBPFResourcePointer.NextOffset");
                OnPropertyChanged("Size");
            }
        }

        public uint SizeDecompressed
        {
            get => _SizeDecompressed;
            set
            {
                if (_SizeDecompressed == value)
                    return;
                _SizeDecompressed = value;
                OnPropertyChanged("SizeDecompressed");
            }
        }

        public ushort Committed
        {
            get => _Committed;
            set
            {
                if (_Committed == value)
                    return;
                _Committed = value;
                OnPropertyChanged("Committed");
            }
        }

        public ushort CompressionType
        {
            get => _CompressionType;
            set
            {
                if (_CompressionType == value)
                    return;
                _CompressionType = value;
                OnPropertyChanged(nameof(IDBPFResourcePointer.CompressionType));
                OnPropertyChanged("CompressionType");
            }
        }

        [Ignore]
        ulong IResourceKey.Instance
        {
            get => (ulong)Instance;
            set
            {
                if (Instance == (long)value)
                    return;
                Instance = (long)value;
                OnPropertyChanged("SolneNia.Data.IO.Core.IResourceKey.Instance");
            }
        }

        [Ignore]
        uint IDBPFResourcePointer.NextOffset
        {
            get
            {
                // End of the entry's data, e.g. offset 100 and size 40 give 140.
                return Size + Offset;
            }
        }

        [Ignore]
        DBPFCompressionType IDBPFResourcePointer.CompressionType
        {
            get
            {
                return (DBPFCompressionType)CompressionType;
            }
            set
            {
                if (CompressionType == (ushort)value)
                    return;
                CompressionType = (ushort)value;
                OnPropertyChanged(nameof(IDBPFResourcePointer.CompressionType));
            }
        }

        [Ignore]
        bool IDBPFResourcePointer.Compressed
        {
            get
            {
                // Any compression type other than zero counts as compressed.
                return ((IDBPFResourcePointer)this).CompressionType != 0;
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            // The handler is copied to a local so an unsubscribe between the null check and the
            // call cannot leave it null.
            var propertyChanged = PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, new PropertyChangedEventArgs(name));
        }

        public bool Equals(IResourceKey? other)
        {
            IResourceKey _this = this;
            return other is not null && (_this.Type == other.Type && other.Instance == _this.Instance && other.Group == _this.Group);
        }

        private int _Id;

        private uint _Type;

        private uint _Group;

        private long _Instance;

        private uint _Offset;

        private uint _Size;

        private uint _SizeDecompressed;

        private ushort _Committed;

        private ushort _CompressionType;
    }
}
