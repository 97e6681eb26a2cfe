/*
 * Reads and writes a versioned binary column record and exposes its fields as properties that
 * raise change notifications. Every setter compares the old and new value, stores it, sets
 * IsChanged and raises OnPropertyChanged. Read fills the fields in a fixed stream order and Write
 * emits them in exactly the same order, so the two must change together. Which blocks appear
 * depends on Version (25 and 26 add keys and season values) and on U8, which picks one of two
 * trailing key groups. AllModels and AllFootprints hand the nine model keys and nine footprint
 * keys to callers through the model and footprint interfaces.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;

namespace SolneNia.Data.IO.BuyBuild;

public class ColumnResource : BuyBuildSwatchResource, IBuyBuildModelResource, IBuyBuildFootprintResource
{
    /// <summary>
    /// Type id that the parameterless constructor places in this resource's key.
    /// </summary>
    public static uint Type = 0x1D6DF1CF;

    /// <summary>
    /// These four keys are serialized only when U8 is 0; for any other U8 they keep their current
    /// values and are neither read nor written.
    /// </summary>
    private ResourceKey _unknownKey4;
    private ResourceKey _unknownKey3;
    private ResourceKey _unknownKey2;
    private ResourceKey _unknownKey1;
    /// <summary>
    /// Footprint keys here and model keys below are serialized only when U8 is 1, after U9, with
    /// the nine model keys before the nine footprint keys, each group in order 1 to 9.
    /// </summary>
    private ResourceKey _footprintKey9;
    private ResourceKey _footprintKey8;
    private ResourceKey _footprintKey7;
    private ResourceKey _footprintKey6;
    private ResourceKey _footprintKey5;
    private ResourceKey _footprintKey4;
    private ResourceKey _footprintKey3;
    private ResourceKey _footprintKey2;
    private ResourceKey _footprintKey1;
    private ResourceKey _modelKey9;
    private ResourceKey _modelKey8;
    private ResourceKey _modelKey7;
    private ResourceKey _modelKey6;
    private ResourceKey _modelKey5;
    private ResourceKey _modelKey4;
    private ResourceKey _modelKey3;
    private ResourceKey _modelKey2;
    private ResourceKey _modelKey1;
    /// <summary>
    /// The scalar fields are declared in a different order from the stream; Read and Write, not
    /// this list, define the byte layout.
    /// </summary>
    private ushort _s1;
    private byte _b2;
    private byte _b1;
    private ulong _l1;
    /// <summary>
    /// U9 is read and written only in the U8 == 1 branch, just before ModelKey1.
    /// </summary>
    private uint _u9;
    private uint _u8;
    private uint _u7;
    private uint _u6;
    private uint _u5;
    private uint _u4;
    private uint _u3;
    private uint _u2;
    private uint _u1;
    private AuralProperties _auralProperties;
    /// <summary>
    /// SeasonsKey, Seasons1 and Seasons2 exist in the stream only from Version 26, and
    /// ExternalColumnKey only from Version 25.
    /// </summary>
    private ResourceKey _seasonsKey;
    private ResourceKey _externalColumnKey;
    private ulong _seasons1;
    private byte _seasons2;

    /// <summary>
    /// Read and Write pass these key objects and AuralProperties to ReadITG, WriteITG, Read and
    /// Write without assigning a result, so each must already hold an instance. Each assignment
    /// goes through its setter, so a newly built object ends this constructor with IsChanged set.
    /// </summary>
    public ColumnResource(IResourceKey key) : base(key)
    {
        // Starting at 25 means a new resource writes ExternalColumnKey but leaves out the Version
        // 26 season fields unless Version is raised.
        Version = 25;
        AuralProperties = new AuralProperties();
        ExternalColumnKey = new ResourceKey();
        ModelKey1 = new ResourceKey();
        ModelKey2 = new ResourceKey();
        ModelKey3 = new ResourceKey();
        ModelKey4 = new ResourceKey();
        ModelKey5 = new ResourceKey();
        ModelKey6 = new ResourceKey();
        ModelKey7 = new ResourceKey();
        ModelKey8 = new ResourceKey();
        ModelKey9 = new ResourceKey();
        FootprintKey1 = new ResourceKey();
        FootprintKey2 = new ResourceKey();
        FootprintKey3 = new ResourceKey();
        FootprintKey4 = new ResourceKey();
        FootprintKey5 = new ResourceKey();
        FootprintKey6 = new ResourceKey();
        FootprintKey7 = new ResourceKey();
        FootprintKey8 = new ResourceKey();
        FootprintKey9 = new ResourceKey();
        UnknownKey1 = new ResourceKey();
        UnknownKey2 = new ResourceKey();
        UnknownKey3 = new ResourceKey();
        UnknownKey4 = new ResourceKey();
        SeasonsKey = new ResourceKey();
    }

    /// <summary>
    /// Builds a key from Type alone and defers the rest of the setup to the constructor above.
    /// </summary>
    public ColumnResource() : this(new ResourceKey(Type))
    {

    }

    /// <summary>
    /// Assigning a value equal to the current one returns early, so it neither sets IsChanged nor
    /// raises a notification. Keys compare through Equals, so whether two keys count as equal
    /// depends on ResourceKey's own Equals.
    /// </summary>
    public ResourceKey UnknownKey4
    {
        get => _unknownKey4;
        set
        {
            if (Equals(_unknownKey4, value)) return;
            _unknownKey4 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(UnknownKey4));
        }
    }

    public ResourceKey UnknownKey3
    {
        get => _unknownKey3;
        set
        {
            if (Equals(_unknownKey3, value)) return;
            _unknownKey3 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(UnknownKey3));
        }
    }

    public ResourceKey UnknownKey2
    {
        get => _unknownKey2;
        set
        {
            if (Equals(_unknownKey2, value)) return;
            _unknownKey2 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(UnknownKey2));
        }
    }

    public ResourceKey UnknownKey1
    {
        get => _unknownKey1;
        set
        {
            if (Equals(_unknownKey1, value)) return;
            _unknownKey1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(UnknownKey1));
        }
    }

    public ResourceKey FootprintKey9
    {
        get => _footprintKey9;
        set
        {
            if (Equals(_footprintKey9, value)) return;
            _footprintKey9 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FootprintKey9));
        }
    }

    public ResourceKey FootprintKey8
    {
        get => _footprintKey8;
        set
        {
            if (Equals(_footprintKey8, value)) return;
            _footprintKey8 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FootprintKey8));
        }
    }

    public ResourceKey FootprintKey7
    {
        get => _footprintKey7;
        set
        {
            if (Equals(_footprintKey7, value)) return;
            _footprintKey7 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FootprintKey7));
        }
    }

    public ResourceKey FootprintKey6
    {
        get => _footprintKey6;
        set
        {
            if (Equals(_footprintKey6, value)) return;
            _footprintKey6 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FootprintKey6));
        }
    }

    public ResourceKey FootprintKey5
    {
        get => _footprintKey5;
        set
        {
            if (Equals(_footprintKey5, value)) return;
            _footprintKey5 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FootprintKey5));
        }
    }

    public ResourceKey FootprintKey4
    {
        get => _footprintKey4;
        set
        {
            if (Equals(_footprintKey4, value)) return;
            _footprintKey4 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FootprintKey4));
        }
    }

    public ResourceKey FootprintKey3
    {
        get => _footprintKey3;
        set
        {
            if (Equals(_footprintKey3, value)) return;
            _footprintKey3 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FootprintKey3));
        }
    }

    public ResourceKey FootprintKey2
    {
        get => _footprintKey2;
        set
        {
            if (Equals(_footprintKey2, value)) return;
            _footprintKey2 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FootprintKey2));
        }
    }

    public ResourceKey FootprintKey1
    {
        get => _footprintKey1;
        set
        {
            if (Equals(_footprintKey1, value)) return;
            _footprintKey1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FootprintKey1));
        }
    }

    public ResourceKey ModelKey9
    {
        get => _modelKey9;
        set
        {
            if (Equals(_modelKey9, value)) return;
            _modelKey9 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelKey9));
        }
    }

    public ResourceKey ModelKey8
    {
        get => _modelKey8;
        set
        {
            if (Equals(_modelKey8, value)) return;
            _modelKey8 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelKey8));
        }
    }

    public ResourceKey ModelKey7
    {
        get => _modelKey7;
        set
        {
            if (Equals(_modelKey7, value)) return;
            _modelKey7 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelKey7));
        }
    }

    public ResourceKey ModelKey6
    {
        get => _modelKey6;
        set
        {
            if (Equals(_modelKey6, value)) return;
            _modelKey6 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelKey6));
        }
    }

    public ResourceKey ModelKey5
    {
        get => _modelKey5;
        set
        {
            if (Equals(_modelKey5, value)) return;
            _modelKey5 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelKey5));
        }
    }

    public ResourceKey ModelKey4
    {
        get => _modelKey4;
        set
        {
            if (Equals(_modelKey4, value)) return;
            _modelKey4 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelKey4));
        }
    }

    public ResourceKey ModelKey3
    {
        get => _modelKey3;
        set
        {
            if (Equals(_modelKey3, value)) return;
            _modelKey3 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelKey3));
        }
    }

    public ResourceKey ModelKey2
    {
        get => _modelKey2;
        set
        {
            if (Equals(_modelKey2, value)) return;
            _modelKey2 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelKey2));
        }
    }

    public ResourceKey ModelKey1
    {
        get => _modelKey1;
        set
        {
            if (Equals(_modelKey1, value)) return;
            _modelKey1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelKey1));
        }
    }

    /// <summary>
    /// Numeric setters compare with ==, so writing back the value already held is a no-op.
    /// </summary>
    public ushort S1
    {
        get => _s1;
        set
        {
            if (_s1 == value) return;
            _s1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(S1));
        }
    }

    public byte B2
    {
        get => _b2;
        set
        {
            if (_b2 == value) return;
            _b2 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(B2));
        }
    }

    public byte B1
    {
        get => _b1;
        set
        {
            if (_b1 == value) return;
            _b1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(B1));
        }
    }

    public ulong L1
    {
        get => _l1;
        set
        {
            if (_l1 == value) return;
            _l1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(L1));
        }
    }

    public uint U9
    {
        get => _u9;
        set
        {
            if (_u9 == value) return;
            _u9 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U9));
        }
    }

    public uint U8
    {
        get => _u8;
        set
        {
            if (_u8 == value) return;
            _u8 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U8));
        }
    }

    public uint U7
    {
        get => _u7;
        set
        {
            if (_u7 == value) return;
            _u7 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U7));
        }
    }

    public uint U6
    {
        get => _u6;
        set
        {
            if (_u6 == value) return;
            _u6 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U6));
        }
    }

    public uint U5
    {
        get => _u5;
        set
        {
            if (_u5 == value) return;
            _u5 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U5));
        }
    }

    public uint U4
    {
        get => _u4;
        set
        {
            if (_u4 == value) return;
            _u4 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U4));
        }
    }

    public uint U3
    {
        get => _u3;
        set
        {
            if (_u3 == value) return;
            _u3 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U3));
        }
    }

    public uint U2
    {
        get => _u2;
        set
        {
            if (_u2 == value) return;
            _u2 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U2));
        }
    }

    public uint U1
    {
        get => _u1;
        set
        {
            if (_u1 == value) return;
            _u1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U1));
        }
    }

    /// <summary>
    /// Replacing the whole object goes through this setter, but Read fills the existing instance in
    /// place, so loading aural data neither sets IsChanged nor raises a notification.
    /// </summary>
    public AuralProperties AuralProperties
    {
        get => _auralProperties;
        set
        {
            if (Equals(_auralProperties, value)) return;
            _auralProperties = value;
            IsChanged = true;
            OnPropertyChanged(nameof(AuralProperties));
        }
    }

    public ResourceKey SeasonsKey
    {
        get => _seasonsKey;
        set
        {
            if (Equals(_seasonsKey, value)) return;
            _seasonsKey = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SeasonsKey));
        }
    }

    public ResourceKey ExternalColumnKey
    {
        get => _externalColumnKey;
        set
        {
            if (Equals(_externalColumnKey, value)) return;
            _externalColumnKey = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ExternalColumnKey));
        }
    }

    public ulong Seasons1
    {
        get => _seasons1;
        set
        {
            if (_seasons1 == value) return;
            _seasons1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Seasons1));
        }
    }

    public byte Seasons2
    {
        get => _seasons2;
        set
        {
            if (_seasons2 == value) return;
            _seasons2 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Seasons2));
        }
    }

    /// <summary>
    /// Scalar values are assigned through their setters, so loading a value different from the
    /// current one sets IsChanged. Keys, AuralProperties and the swatch list are filled in place
    /// without a setter call.
    /// </summary>
    public override void Read(Stream stream)
    {
        BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
        // Version is read first because every Version test further down depends on it.
        Version = reader.ReadUInt32();
        // 26 is also the highest version that any branch below tests.
        this.CheckVersion(26);
        // Common data comes right after the version and before the aural block, matching the order
        // in Write.
        Common.Read(stream);

        AuralProperties.Read(stream);

        U1 = reader.ReadUInt32();
        U2 = reader.ReadUInt32();
        U3 = reader.ReadUInt32();
        U4 = reader.ReadUInt32();
        U5 = reader.ReadUInt32();
        B1 = reader.ReadByte();
        L1 = reader.ReadUInt64();
        // PrototypeId sits between L1 and B2 in the stream even though it is held elsewhere in the
        // class.
        PrototypeId = reader.ReadUInt64();

        B2 = reader.ReadByte();
        // The color count is a single byte, so a stream can list at most 255 colors.
        byte swatchColorCount = reader.ReadByte();

        // Clearing first means reading into a resource that already holds data replaces the list
        // instead of appending to it.
        SwatchColors.Clear();
        for (int i = 0; i < swatchColorCount; i++)
        {
            SwatchColors.Add(reader.ReadColor());
        }
        U6 = reader.ReadUInt32();
        S1 = reader.ReadUInt16();

        // Example: a Version 24 stream has neither key here, a Version 25 stream has only
        // ExternalColumnKey, and a Version 26 stream has ExternalColumnKey followed by SeasonsKey.
        if (Version >= 25)
        {
            reader.ReadITG(ExternalColumnKey);
        }

        if (Version >= 26)
        {
            reader.ReadITG(SeasonsKey);
        }

        U7 = reader.ReadUInt32();
        U8 = reader.ReadUInt32();

        // U8 chooses the trailing block. For 0 the stream holds four keys. For 1 it holds U9
        // followed by the eighteen model and footprint keys. For any other value it holds neither,
        // and reading goes straight on to the Version 26 season values, so U9 and all keys keep
        // whatever they held before.
        if (U8 == 0)
        {
            reader.ReadITG(UnknownKey1);
            reader.ReadITG(UnknownKey2);
            reader.ReadITG(UnknownKey3);
            reader.ReadITG(UnknownKey4);
        }
        else if (U8 == 1)
        {
            U9 = reader.ReadUInt32();
            reader.ReadITG(ModelKey1);
            reader.ReadITG(ModelKey2);
            reader.ReadITG(ModelKey3);
            reader.ReadITG(ModelKey4);
            reader.ReadITG(ModelKey5);
            reader.ReadITG(ModelKey6);
            reader.ReadITG(ModelKey7);
            reader.ReadITG(ModelKey8);
            reader.ReadITG(ModelKey9);
            reader.ReadITG(FootprintKey1);
            reader.ReadITG(FootprintKey2);
            reader.ReadITG(FootprintKey3);
            reader.ReadITG(FootprintKey4);
            reader.ReadITG(FootprintKey5);
            reader.ReadITG(FootprintKey6);
            reader.ReadITG(FootprintKey7);
            reader.ReadITG(FootprintKey8);
            reader.ReadITG(FootprintKey9);
        }

        // The season values close the record and are present only from Version 26, after whichever
        // U8 block was read.
        if (Version >= 26)
        {
            Seasons1 = reader.ReadUInt64();
            Seasons2 = reader.ReadByte();
        }
    }

    /// <summary>
    /// Mirrors Read field for field, so a resource read and written without edits reproduces the
    /// same layout. Any change in order or condition here must also be made in Read.
    /// </summary>
    public override void Write(Stream stream)
    {
        BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
        // Version is written as currently held, so the version value alone decides which optional
        // blocks follow. A resource loaded as Version 24 is saved in the Version 24 layout.
        writer.Write(Version);
        Common.Write(stream);

        AuralProperties.Write(stream);

        writer.Write(U1);
        writer.Write(U2);
        writer.Write(U3);
        writer.Write(U4);
        writer.Write(U5);
        writer.Write(B1);
        writer.Write(L1);
        writer.Write(PrototypeId);
        writer.Write(B2);
        // The count is written as one byte, matching the single-byte count that Read expects.
        writer.Write((byte) SwatchColors.Count);
        foreach (Color swatchColor in SwatchColors)
        {
            writer.Write(swatchColor);
        }
        writer.Write(U6);
        writer.Write(S1);

        // Uses the same Version thresholds as Read, so a key is written only where Read would look
        // for it.
        if (Version >= 25)
        {
            writer.WriteITG(ExternalColumnKey);
        }

        if (Version >= 26)
        {
            writer.WriteITG(SeasonsKey);
        }

        writer.Write(U7);
        writer.Write(U8);

        // Only the block selected by U8 is written. Example: with U8 = 0, any values placed in
        // ModelKey1..9 or FootprintKey1..9 are not saved, and with U8 = 2 no trailing keys are
        // written at all.
        if (U8 == 0)
        {
            writer.WriteITG(UnknownKey1);
            writer.WriteITG(UnknownKey2);
            writer.WriteITG(UnknownKey3);
            writer.WriteITG(UnknownKey4);
        }
        else if (U8 == 1)
        {
            writer.Write(U9);
            writer.WriteITG(ModelKey1);
            writer.WriteITG(ModelKey2);
            writer.WriteITG(ModelKey3);
            writer.WriteITG(ModelKey4);
            writer.WriteITG(ModelKey5);
            writer.WriteITG(ModelKey6);
            writer.WriteITG(ModelKey7);
            writer.WriteITG(ModelKey8);
            writer.WriteITG(ModelKey9);
            writer.WriteITG(FootprintKey1);
            writer.WriteITG(FootprintKey2);
            writer.WriteITG(FootprintKey3);
            writer.WriteITG(FootprintKey4);
            writer.WriteITG(FootprintKey5);
            writer.WriteITG(FootprintKey6);
            writer.WriteITG(FootprintKey7);
            writer.WriteITG(FootprintKey8);
            writer.WriteITG(FootprintKey9);
        }

        // Written last, so they line up with the final reads in Read for Version 26.
        if (Version >= 26)
        {
            writer.Write(Seasons1);
            writer.Write(Seasons2);
        }
    }

    /// <summary>
    /// Returns all nine model keys in order 1 to 9 whatever U8 holds, including keys that Write
    /// would not serialize.
    /// </summary>
    public IEnumerable<IResourceKey> AllModels()
    {
        return [ModelKey1, ModelKey2, ModelKey3, ModelKey4, ModelKey5, ModelKey6, ModelKey7, ModelKey8, ModelKey9];
    }

    /// <summary>
    /// Returns all nine footprint keys in order 1 to 9 whatever U8 holds, in the same way as
    /// AllModels.
    /// </summary>
    public IEnumerable<IResourceKey> AllFootprints()
    {
        return
        [
            FootprintKey1, FootprintKey2, FootprintKey3, FootprintKey4, FootprintKey5, FootprintKey6, FootprintKey7,
            FootprintKey8, FootprintKey9
        ];
    }
}
