/*
 * Reads and writes a CMRF-tagged binary resource. It holds a four-character tag, a UInt32 version,
 * three UInt32 values and one resource key, then three count-prefixed lists: two of resource keys
 * and one of two-float points. Read fills these in that fixed order and Write emits them in the
 * same order, so the two methods must change together. Each setter marks the resource changed and
 * raises a notification only when the new value differs; for lists and keys that test uses Equals.
 */
using System.Numerics;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO;

public class CMRFResource : PackedResource, IVersionResource
{
    public static uint Type = 0x656322B7;

    /// <summary>
    /// Read rejects any stream whose first four characters differ from this, and Write emits it
    /// first.
    /// </summary>
    private const string Tag = "CMRF";

    private uint version;
    public uint Version
    {
        get => version;
        set
        {
            if (version == value) return;
            version = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }

    private uint u1;
    public uint U1
    {
        get => u1;
        set
        {
            if (u1 == value) return;
            u1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U1));
        }
    }

    private uint u2;
    public uint U2
    {
        get => u2;
        set
        {
            if (u2 == value) return;
            u2 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U2));
        }
    }

    private uint u3;
    public uint U3
    {
        get => u3;
        set
        {
            if (u3 == value) return;
            u3 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U3));
        }
    }

    private ResourceKey terrainKDTreeReference;
    public ResourceKey TerrainKDTreeReference
    {
        get => terrainKDTreeReference;
        set
        {
            if (Equals(terrainKDTreeReference, value)) return;
            terrainKDTreeReference = value;
            IsChanged = true;
            OnPropertyChanged(nameof(TerrainKDTreeReference));
        }
    }

    private List<ResourceKey> terrainKDTreeList;
    public List<ResourceKey> TerrainKDTreeList
    {
        get => terrainKDTreeList;
        set
        {
            if (Equals(terrainKDTreeList, value)) return;
            terrainKDTreeList = value;
            IsChanged = true;
            OnPropertyChanged(nameof(TerrainKDTreeList));
        }
    }

    private List<ResourceKey> models;
    public List<ResourceKey> Models
    {
        get => models;
        set
        {
            if (Equals(models, value)) return;
            models = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Models));
        }
    }

    private List<Vector2> points;
    public List<Vector2> Points
    {
        get => points;
        set
        {
            if (Equals(points, value)) return;
            points = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Points));
        }
    }

    /// <summary>
    /// Creates the key and lists that Read later fills in place; ReadITG and Add need these
    /// instances to exist.
    /// </summary>
    public CMRFResource(IResourceKey key) : base(key)
    {
        TerrainKDTreeReference = new ResourceKey();
        TerrainKDTreeList = new List<ResourceKey>();
        Models = new List<ResourceKey>();
        Points = new List<Vector2>();
    }

    public CMRFResource() : this(new ResourceKey(Type))
    {
    }

    public override void Read(Stream stream)
    {
        var wrapper = new BinaryStreamWrapper(stream);
        if (wrapper.ReadChars(4) != Tag) throw new InvalidDataException("Expected tag CMRF");
        Version = wrapper.ReadUInt32();
        // Version is assigned just before this so the check, which takes it from this resource,
        // sees the value from the stream.
        this.CheckVersion(0x2, 0x0);
        U1 = wrapper.ReadUInt32();
        U2 = wrapper.ReadUInt32();
        U3 = wrapper.ReadUInt32();
        // Fills the key created by the constructor in place instead of making a new one.
        wrapper.ReadITG(TerrainKDTreeReference);
        var count1 = wrapper.ReadInt32();
        // Each count is an Int32 read directly before its entries; a count of zero or less adds
        // nothing.
        for (var i = 0; i < count1; i++)
        {
            var reference = new ResourceKey();
            wrapper.ReadITG(reference);
            TerrainKDTreeList.Add(reference);
        }

        var count2 = wrapper.ReadInt32();
        for (var i = 0; i < count2; i++)
        {
            var reference = new ResourceKey();
            wrapper.ReadITG(reference);
            Models.Add(reference);
        }

        var count3 = wrapper.ReadInt32();
        // Each point takes two floats, X then Y, so a count of 3 consumes six floats.
        for (var i = 0; i < count3; i++)
            Points.Add(new Vector2(wrapper.ReadFloat(), wrapper.ReadFloat()));
    }

    public override void Write(Stream stream)
    {
        var wrapper = new BinaryStreamWrapper(stream);
        wrapper.WriteChars(Tag);
        wrapper.Write(Version);
        wrapper.Write(U1);
        wrapper.Write(U2);
        wrapper.Write(U3);
        wrapper.WriteITG(TerrainKDTreeReference);
        // Counts come from the current list sizes, so Read's loops see exactly the entries written
        // here.
        wrapper.Write(TerrainKDTreeList.Count);
        foreach (var reference in TerrainKDTreeList)
            wrapper.WriteITG(reference);
        wrapper.Write(Models.Count);
        foreach (var reference in Models)
            wrapper.WriteITG(reference);
        wrapper.Write(Points.Count);
        foreach (var v in Points)
        {
            wrapper.Write(v.X);
            wrapper.Write(v.Y);
        }
    }
}
