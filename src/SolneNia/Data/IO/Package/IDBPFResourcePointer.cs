using SolneNia.Data.IO.Core;
using System;
using System.ComponentModel;

namespace SolneNia.Data.IO.Package;

/// <summary>
/// One index entry: its key plus where and how its data lies in the file. Equality is against any
/// resource key, so a pointer can match a plain key.
/// </summary>
public interface IDBPFResourcePointer : IResourceKey, INotifyPropertyChanged, IEquatable<IResourceKey>
{
    /// <summary>Compression type</summary>
    DBPFCompressionType CompressionType { get; set; }

    /// <summary>Offset of relevant resource stream data in the parent package file.</summary>
    public uint Offset { get; set; }
    /// <summary>Next offset of the pointer in ascending order.</summary>
    public uint NextOffset { get; }
    /// <summary>Compressed size of the associated resource stream data.</summary>
    public uint Size { get; set; }
    /// <summary>Decompressed size. Probably only valid on initializing.</summary>
    public uint SizeDecompressed { get; set; }
    /// <summary>Is compressed. Determined by the compression identifier.</summary>
    public bool Compressed { get; }
    /// <summary>Committed state for changes, initialized to 0</summary>
    public ushort Committed { get; set; }
}
