/*
 * Holds a table of thumbnail cache entries as a packed resource. Read parses a header of version,
 * next instance value and entry count, then hands the stream to a new ThumbnailCacheTableEntry for
 * each row; Write emits the same fields in the same order and lets each entry write itself. Every
 * property setter marks IsChanged and raises a change notification only when the value differs, so
 * reading into an instance also flags it as changed whenever the stored values move.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Images;

public class ThumbnailCacheResource : PackedResource, IVersionResource
{
    private uint version;

    private ulong nextInstanceValue;

    private List<ThumbnailCacheTableEntry> entries;

    public static uint Type = 3107625237u;

    public uint Version
    {
        get
        {
            return version;
        }
        set
        {
            if (version != value)
            {
                version = value;
                IsChanged = true;
                OnPropertyChanged("Version");
            }
        }
    }

    public ulong NextInstanceValue
    {
        get
        {
            return nextInstanceValue;
        }
        set
        {
            if (nextInstanceValue != value)
            {
                nextInstanceValue = value;
                IsChanged = true;
                OnPropertyChanged("NextInstanceValue");
            }
        }
    }

    public List<ThumbnailCacheTableEntry> Entries
    {
        get
        {
            return entries;
        }
        set
        {
            // object.Equals on a List compares references, so assigning a different list with
            // equal contents still counts as a change, while adding to or removing from the
            // existing list raises nothing.
            if (!object.Equals(entries, value))
            {
                entries = value;
                IsChanged = true;
                OnPropertyChanged("Entries");
            }
        }
    }

    public ThumbnailCacheResource(IResourceKey key)
        : base(key)
    {
        // Goes through the setter, so a new resource starts with IsChanged set, because the null
        // field differs from the new list.
        Entries = new List<ThumbnailCacheTableEntry>();
    }

    public ThumbnailCacheResource()
        : this(new ResourceKey(Type))
    {
    }

    public override void Read(Stream stream)
    {
        BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
        Version = binaryStreamWrapper.ReadUInt32();
        // Placed after the Version assignment so it acts on the value just read rather than on the
        // previous one.
        this.CheckVersion(8u, 0u);
        NextInstanceValue = binaryStreamWrapper.ReadUInt64();
        uint entryCount = binaryStreamWrapper.ReadUInt32();
        // Cleared first so that reading into the same instance twice replaces the rows instead of
        // appending to them.
        Entries.Clear();
        for (uint i = 0u; i < entryCount; i++)
        {
            ThumbnailCacheTableEntry thumbnailCacheTableEntry = new ThumbnailCacheTableEntry();
            thumbnailCacheTableEntry.Read(stream);
            Entries.Add(thumbnailCacheTableEntry);
        }
    }

    public override void Write(Stream stream)
    {
        BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
        binaryStreamWrapper.Write(Version);
        binaryStreamWrapper.Write(NextInstanceValue);
        binaryStreamWrapper.Write(Entries.Count);
        // Entries are written in list order, which is the order Read added them, so a read
        // followed by a write keeps the row order.
        foreach (ThumbnailCacheTableEntry entry in Entries)
        {
            entry.Write(stream);
        }
    }
}
