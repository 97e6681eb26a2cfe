/*
 * Reads and writes a table of cutout entries framed by the ASCII tag MTBL, a uint32 version and an
 * int32 entry count, followed by each entry's own serialized form. Read refills the existing
 * Entries collection instead of assigning a new one, so listeners attached to that collection see
 * the change. The Version and Entries setters mark the resource changed and notify only when the
 * value differs.
 */
using SolneNia.Data.IO.Util;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace SolneNia.Data.IO.Core.Geometry;

public class CutoutInfoTableResource : PackedResource, IVersionResource
{
    public static uint Type = 2177505808u;

    private uint version = 3u;

    private ObservableCollection<CutoutInfoTableEntry> entries = new ObservableCollection<CutoutInfoTableEntry>();

    private const string fourcc = "MTBL";

    public uint Version
    {
        get
        {
            return version;
        }
        set
        {
            if (value == version)
            {
                return;
            }

            version = value;
            IsChanged = true;
            OnPropertyChanged("Version");
        }
    }

    public ObservableCollection<CutoutInfoTableEntry> Entries
    {
        get
        {
            return entries;
        }
        set
        {
            if (object.Equals(value, entries))
            {
                return;
            }

            entries = value;
            IsChanged = true;
            OnPropertyChanged("Entries");
        }
    }

    public CutoutInfoTableResource(IResourceKey key)
        : base(key)
    {
    }

    public CutoutInfoTableResource()
        : this(new ResourceKey(Type))
    {
    }

    public override void Read(Stream stream)
    {
        BinaryStreamWrapper s = new BinaryStreamWrapper(stream);
        // A stream that does not start with these four bytes is rejected before anything is
        // stored.
        if (Encoding.ASCII.GetString(s.ReadBytes(4)) != "MTBL")
        {
            throw new InvalidDataException();
        }

        // Assigned to the field rather than the property, so reading neither sets IsChanged nor
        // raises a notification.
        version = s.ReadUInt32();
        this.CheckVersion(3u);
        int count = s.ReadInt32();
        entries.Clear();
        // A zero or negative count leaves Entries empty.
        for (int i = 0; i < count; i++)
        {
            CutoutInfoTableEntry cutoutInfoTableEntry = new CutoutInfoTableEntry();
            cutoutInfoTableEntry.Read(stream);
            entries.Add(cutoutInfoTableEntry);
        }
    }

    public override void Write(Stream stream)
    {
        BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
        binaryStreamWrapper.Write(Encoding.ASCII.GetBytes("MTBL"));
        binaryStreamWrapper.Write(version);
        binaryStreamWrapper.Write(entries.Count);
        // Entries are written in collection order, and Read restores that order by appending them
        // in stream order.
        foreach (CutoutInfoTableEntry entry in entries)
        {
            entry.Write(stream);
        }
    }
}
