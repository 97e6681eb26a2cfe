/*
 * Holds a versioned record of three 32-bit values and round-trips it as 16 bytes: the version
 * followed by values 1, 2 and 3 in that order. Read checks the version against 1 before reading
 * the values, and Write emits the same order. Each setter ignores an equal value and otherwise
 * sets IsChanged and raises a notification. Because Read assigns through the properties, any
 * loaded value that differs from the current one marks the object changed.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild;

[ExpandableObject]
public class AuralMaterials : Serializable, IVersionResource
{
    public AuralMaterials()
    {
    }

    private uint version;
    private uint aural_material_1;
    private uint aural_material_2;
    private uint aural_material_3;

    public uint AuralMaterial3
    {
        get => aural_material_3;
        set
        {
            if (aural_material_3 == value)
                return;

            aural_material_3 = value;
            IsChanged = true;
            OnPropertyChanged("AuralMaterial3");
        }
    }

    public uint AuralMaterial2
    {
        get => aural_material_2;
        set
        {
            if (aural_material_2 == value)
                return;

            aural_material_2 = value;
            IsChanged = true;
            OnPropertyChanged("AuralMaterial2");
        }
    }

    public uint AuralMaterial1
    {
        get => aural_material_1;
        set
        {
            if (aural_material_1 == value)
                return;

            aural_material_1 = value;
            IsChanged = true;
            OnPropertyChanged("AuralMaterial1");
        }
    }

    public uint Version
    {
        get => version;
        set
        {
            if (version == value)
                return;

            version = value;
            IsChanged = true;
            OnPropertyChanged("Version");
        }
    }

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);

        Version = s.ReadUInt32();
        // CheckVersion runs right after the version is read, so the limit of 1 is applied before
        // any value field is consumed.
        this.CheckVersion(1);

        AuralMaterial1 = s.ReadUInt32();
        AuralMaterial2 = s.ReadUInt32();
        AuralMaterial3 = s.ReadUInt32();
    }

    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);

        s.Write(Version);

        s.Write(AuralMaterial1);
        s.Write(AuralMaterial2);
        s.Write(AuralMaterial3);
    }
}
