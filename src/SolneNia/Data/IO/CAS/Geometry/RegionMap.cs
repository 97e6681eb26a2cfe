/*
 * Stores a version number and a list of region map entries, and converts them to and from a binary
 * stream. WriteData emits the version, then the entry count, then passes the same stream to each
 * entry's own Write. ReadData consumes that sequence in the same order, so the two methods must
 * stay in step field for field.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.CAS.Geometry;

public class RegionMap : LinkedResource, IVersionResource
{
    public static uint Type = 2887187436u;
    private uint version;
    private List<RegionMapEntry> entries;

    public RegionMap(IResourceKey key) : base(key)
    {
        entries = new List<RegionMapEntry>();
        version = 1;
    }

    public RegionMap() : this(new ResourceKey(Type))
    {
    }

    public uint Version
    {
        get => version;
        set
        {
            if (version == value) return;

            version = value;
            IsChanged = true;
            OnPropertyChanged();
            OnPropertyChanged(nameof(version));
        }
    }

    public List<RegionMapEntry> Entries
    {
        get => entries;
        set
        {
            if (Equals(value, entries)) return;

            entries = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public override void WriteData(Stream stream, IReferenceList references)
    {
        BinaryStreamWrapper writer = new(stream);

        writer.Write(version);
        writer.Write(entries.Count);

        foreach (var entry in entries)
        {
            // Each entry wraps the stream itself, so its bytes follow directly after the count
            // written above.
            entry.Write(stream);
        }
    }

    public override void ReadData(Stream stream, IReferenceList references)
    {
        BinaryStreamWrapper reader = new(stream);

        // Fields are assigned directly rather than through the properties, so loading neither sets
        // IsChanged nor raises change events, and the old list is replaced rather than cleared.
        version = reader.ReadUInt32();

        this.CheckVersion(1);

        entries = new List<RegionMapEntry>();

        var count = reader.ReadInt32();
        for (var i = 0; i < count; i++)
        {
            var entry = new RegionMapEntry();
            entry.Read(stream);
            entries.Add(entry);
        }
    }
}
