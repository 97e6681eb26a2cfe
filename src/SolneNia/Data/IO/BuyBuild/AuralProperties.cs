/*
 * Reads and writes a versioned sound-settings record that starts with a nested AuralMaterials
 * block and whose remaining fields depend on the version number. Read consumes the materials
 * block, then the version, then a quality word and only the fields that version carries. Write
 * mirrors the same branches from the current version, so the version decides which properties
 * reach the stream. Properties outside the current version's layout keep their values and are left
 * out on write.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild;

[ExpandableObject]
public class AuralProperties : Serializable, IVersionResource
{
    /// <summary>
    /// A new instance starts at version 3, so unless Version changes, Write emits the ambience
    /// instance ID and override byte but no U1 count or U2. materials is created here because Read
    /// and Write call into it directly. U1 starts empty, so a later version bump writes a zero
    /// count.
    /// </summary>
    public AuralProperties()
    {
        materials = new AuralMaterials();
        version = 3;
        U1 = new uint[0];
    }

    private AuralMaterials materials;
    private uint version;
    private uint aural_quality;
    private uint aural_ambient_object;
    private ulong ambience_file_instance_id;
    private byte is_override_ambience;
    private uint[] u1;
    private byte u2;

    public byte IsOverrideAmbience
    {
        get => is_override_ambience;
        set
        {
            if (is_override_ambience == value)
                return;

            is_override_ambience = value;
            IsChanged = true;
            OnPropertyChanged("IsOverrideAmbience");
        }
    }

    public ulong AmbienceFileInstanceID
    {
        get => ambience_file_instance_id;
        set
        {
            if (ambience_file_instance_id == value)
                return;

            ambience_file_instance_id = value;
            IsChanged = true;
            OnPropertyChanged("AmbienceFileInstanceID");
        }
    }

    public uint AuralAmbientObject
    {
        get => aural_ambient_object;
        set
        {
            if (aural_ambient_object == value)
                return;

            aural_ambient_object = value;
            IsChanged = true;
            OnPropertyChanged("AuralAmbientObject");
        }
    }

    public uint AuralQuality
    {
        get => aural_quality;
        set
        {
            if (aural_quality == value)
                return;

            aural_quality = value;
            IsChanged = true;
            OnPropertyChanged("AuralQuality");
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

    /// <summary>
    /// Gets or sets aural materials.
    /// </summary>
    public AuralMaterials Materials
    {
        get => materials;
        set
        {
            if (Equals(materials, value))
                return;

            materials = value;
            IsChanged = true;
            OnPropertyChanged("Materials");
        }
    }

    public uint[] U1
    {
        get => u1;
        set
        {
            // Equals on arrays compares references. Assigning a new array with the same contents
            // still counts as a change, and editing elements in place raises nothing.
            if (Equals(u1, value))
                return;

            u1 = value;
            IsChanged = true;
            OnPropertyChanged("U1");
        }
    }

    public byte U2
    {
        get => u2;
        set
        {
            if (u2 == value)
                return;

            u2 = value;
            IsChanged = true;
            OnPropertyChanged("U2");
        }
    }

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);

        materials.Read(stream);

        Version = s.ReadUInt32();
        this.CheckVersion(5);

        AuralQuality = s.ReadUInt32();
        // Layout by version, after the materials block and the 4-byte version: 1 has quality only;
        // 2 adds the ambient object; 3 adds an 8-byte instance ID and one override byte; 4 drops
        // those two and adds a one-byte count followed by that many uints; 5 also adds U2. For
        // example, version 4 with two U1 entries takes 4+4+1+8 = 17 bytes after the version.
        if (Version > 1)
            AuralAmbientObject = s.ReadUInt32();

        if (Version == 3)
        {
            AmbienceFileInstanceID = s.ReadUInt64();
            IsOverrideAmbience = s.ReadByte();
        }

        if (version > 3)
        {
            var count = s.ReadByte();

            U1 = new uint[count];

            for (var i = 0; i < U1.Length; i++)
                U1[i] = s.ReadUInt32();
        }

        if (version > 4)
            U2 = s.ReadByte();
    }

    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);

        materials.Write(stream);

        s.Write(version);

        s.Write(AuralQuality);
        if (version > 1)
            s.Write(aural_ambient_object);

        if (version == 3)
        {
            s.Write(ambience_file_instance_id);
            s.Write(is_override_ambience);
        }

        if (version > 3)
        {
            // The count is a single byte, so U1 must hold at most 255 entries for Read to recover
            // the same list.
            s.Write((byte)U1.Length);
            foreach (var u in U1)
                s.Write(u);
        }

        if (version > 4)
            s.Write(U2);
    }
}
