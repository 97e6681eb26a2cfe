/*
 * Holds one region map entry (a region, a layer value, a replacement flag and a list of model
 * keys) and reads or writes it as binary. Read and Write use the same field order: the region as a
 * 32-bit value, the layer, one flag byte, a model count, then each key as instance, type and
 * group.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.CAS.Geometry;

public class RegionMapEntry : Serializable
{
    private CASPartRegion region_type;
    private List<ResourceKey> models;
    private float layer;
    private bool is_replacement;

    public RegionMapEntry()
    {
        models = new List<ResourceKey>();
    }

    public float Layer
    {
        get => layer;
        set
        {
            if (layer == value) return;
            if (value.Equals(layer)) return;

            layer = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public bool IsReplacement
    {
        get => is_replacement;
        set
        {
            if (is_replacement == value) return;
            if (value.Equals(is_replacement)) return;

            is_replacement = value;

            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public CASPartRegion RegionType
    {
        get => region_type;
        set
        {
            if (value == region_type) return;
            region_type = value;

            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<ResourceKey> Models
    {
        get => models;
        set
        {
            if (Equals(value, models)) return;

            models = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public override void Read(Stream stream)
    {
        BinaryStreamWrapper reader = new(stream);

        region_type = (CASPartRegion)reader.ReadUInt32();
        layer = reader.ReadFloat();
        // Any nonzero byte reads as true, and Write emits only 1 or 0, so a stored 2 comes back as
        // 1.
        is_replacement = reader.ReadByte() > 0;

        // A new list replaces the old one, so a list obtained earlier from Models is left
        // untouched.
        models = new List<ResourceKey>();
        var count = reader.ReadInt32();
        for (var i = 0; i < count; i++)
        {
            // Object initializer members are evaluated in the order written, so the instance is
            // read before type and group, matching Write.
            models.Add(new ResourceKey
            {
                Instance = reader.ReadUInt64(),
                Type = reader.ReadUInt32(),
                Group = reader.ReadUInt32()
            });
        }
    }

    public override void Write(Stream stream)
    {
        BinaryStreamWrapper writer = new(stream);

        writer.Write((uint)region_type);
        writer.Write(layer);
        writer.Write(is_replacement ? (byte)1 : (byte)0);
        writer.Write(models.Count);
        foreach (var model in models)
        {
            writer.Write(model.Instance);
            writer.Write(model.Type);
            writer.Write(model.Group);
        }
    }

    /// <summary>
    /// Pads the region name plus its colon to 30 characters; the replacement tag appears only when
    /// IsReplacement is set.
    /// </summary>
    public override string ToString() =>
        $"{(RegionType+":").PadRight(30)}\t {Layer} {(IsReplacement ? "(Replacement)" : "")}";

}
