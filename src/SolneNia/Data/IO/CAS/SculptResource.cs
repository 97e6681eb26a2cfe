/*
 * Holds a sculpt record that links to a blend-geometry block and refers to several texture,
 * deformer and bone pose resources by key, and converts it to and from binary. ReadData and
 * WriteData share one field order whose shape depends on Version: from 0x90 the body subtype, bone
 * pose key and U4 are present, and from 0xB0 the specular and normal map keys as well. The blend
 * geometry is stored as a block index resolved through the reference list passed in. Keys are
 * filled in place when read, so the constructor creates them all first. Setters ignore equal
 * values and otherwise set IsChanged and notify, with DisplayName refreshed when region, flags or
 * normal map key change.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;

namespace SolneNia.Data.IO.CAS;

public class SculptResource : LinkedResource, IVersionResource, IDisplayName, ITexturePreview
{
    public static uint Type = 0x9D1AB874;

    public SculptResource(IResourceKey key) : base(key)
    {
        // 176 equals 0xB0, so a new sculpt starts at the highest version the gates test and writes
        // every optional field.
        Version = 176;
        AgeGenderFlags = new AgeGenderFlags(0);
        // These objects must exist before ReadData, which fills the keys through ReadITG and sets
        // the flags' Value rather than assigning new objects.
        BlendGeometry = new ResourceLink();
        DiffuseMapKey = new ResourceKey();
        DeformerMapShapeKey = new ResourceKey();
        DeformerMapNormalsKey = new ResourceKey();
        BonePoseKey = new ResourceKey();
        SpecularMapKey = new ResourceKey();
        NormalMapKey = new ResourceKey();
    }

    public SculptResource() : this(new ResourceKey(Type))
    {
    }

    protected override string Tag { get; }

    private uint _version;
    private AgeGenderFlags _ageGenderFlags;
    private SimRegion _region;
    private uint _bodySubType;
    private ResourceLink _blendGeometry;
    private ResourceKey _diffuseMapKey;
    private ResourceKey _specularMapKey;
    private ResourceKey _normalMapKey;
    private byte _u3;
    private ResourceKey _deformerMapShapeKey;
    private ResourceKey _deformerMapNormalsKey;
    private ResourceKey _bonePoseKey;
    private uint _u4;

    public uint Version
    {
        get => _version;
        set
        {
            if (_version == value) return;
            _version = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }

    public AgeGenderFlags AgeGenderFlags
    {
        get => _ageGenderFlags;
        set
        {
            if (Equals(_ageGenderFlags, value)) return;
            _ageGenderFlags = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged(nameof(AgeGenderFlags));
        }
    }

    public SimRegion Region
    {
        get => _region;
        set
        {
            if (_region == value) return;
            _region = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged(nameof(Region));
        }
    }

    public uint BodySubType
    {
        get => _bodySubType;
        set
        {
            if (_bodySubType == value) return;
            _bodySubType = value;
            IsChanged = true;
            OnPropertyChanged(nameof(BodySubType));
        }
    }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ExpandableObject]
    public ResourceLink BlendGeometry
    {
        get => _blendGeometry;
        set
        {
            if (Equals(_blendGeometry, value)) return;
            _blendGeometry = value;
            IsChanged = true;
            OnPropertyChanged(nameof(BlendGeometry));
        }
    }

    public ResourceKey DiffuseMapKey
    {
        get => _diffuseMapKey;
        set
        {
            if (Equals(_diffuseMapKey, value)) return;
            _diffuseMapKey = value;
            IsChanged = true;
            // The preview is an explicit interface member, so the notification uses its fully
            // qualified interface name.
            OnPropertyChanged("SolneNia.Data.IO.Images.ITexturePreview.PreviewTexture");
            OnPropertyChanged(nameof(DiffuseMapKey));
        }
    }

    public ResourceKey SpecularMapKey
    {
        get => _specularMapKey;
        set
        {
            if (Equals(_specularMapKey, value)) return;
            _specularMapKey = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SpecularMapKey));
        }
    }

    public ResourceKey NormalMapKey
    {
        get => _normalMapKey;
        set
        {
            if (Equals(_normalMapKey, value)) return;
            _normalMapKey = value;
            IsChanged = true;
            // DisplayName can fall back to the normal map's name, so it refreshes when this key
            // changes.
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged(nameof(NormalMapKey));
        }
    }

    public byte U3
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

    public ResourceKey DeformerMapShapeKey
    {
        get => _deformerMapShapeKey;
        set
        {
            if (Equals(_deformerMapShapeKey, value)) return;
            _deformerMapShapeKey = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DeformerMapShapeKey));
        }
    }

    public ResourceKey DeformerMapNormalsKey
    {
        get => _deformerMapNormalsKey;
        set
        {
            if (Equals(_deformerMapNormalsKey, value)) return;
            _deformerMapNormalsKey = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DeformerMapNormalsKey));
        }
    }

    public ResourceKey BonePoseKey
    {
        get => _bonePoseKey;
        set
        {
            if (Equals(_bonePoseKey, value)) return;
            _bonePoseKey = value;
            IsChanged = true;
            OnPropertyChanged(nameof(BonePoseKey));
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

    /// <summary>
    /// Tries the name for this resource's own key, then the normal map's name with _Normals
    /// removed, then a label built from region and condensed flags; if both lookups return null, a
    /// region printing as R with flags condensing to F gives "R (F)".
    /// </summary>
    public string DisplayName => CASResourceNameLookup.GetName(Key) ?? CASResourceNameLookup.GetName(NormalMapKey)?.Replace("_Normals", "") ?? $"{Region} ({AgeGenderFlags.CondensedFormat()})";

    IResourceKey ITexturePreview.PreviewTexture => DiffuseMapKey;

    public override void WriteData(Stream stream, IReferenceList references)
    {
        var wrappedStream = new BinaryStreamWrapper(stream);
        wrappedStream.Write(Version);
        wrappedStream.Write(AgeGenderFlags.Value);
        wrappedStream.Write((uint)Region);

        // The body subtype exists only from version 0x90 (144); a record at 0x8F omits it along
        // with the bone pose key and U4 at the end.
        if (Version >= 0x90)
        {
            wrappedStream.Write(BodySubType);
        }
        // Stores the index the reference list assigns to the linked geometry; ReadData turns that
        // index back into a link with GetBlock.
        wrappedStream.Write(references.GetBlockIndex(BlendGeometry));

        wrappedStream.WriteITG(DiffuseMapKey);

        // Specular and normal keys exist only from 0xB0 (176); a 0x90 record writes neither.
        if (Version >= 0xB0)
        {
            wrappedStream.WriteITG(SpecularMapKey);
            wrappedStream.WriteITG(NormalMapKey);
        }


        wrappedStream.Write(U3);
        wrappedStream.WriteITG(DeformerMapShapeKey);
        wrappedStream.WriteITG(DeformerMapNormalsKey);

        if (Version >= 0x90)
        {
            wrappedStream.WriteITG(BonePoseKey);
            wrappedStream.Write(U4);
        }
    }

    public override void ReadData(Stream stream, IReferenceList references)
    {
        var wrappedStream = new BinaryStreamWrapper(stream);

        // Version is read first because every later gate tests it.
        Version = wrappedStream.ReadUInt32();
        this.CheckVersion(176, 0);

        // Sets the value on the existing flags object without going through the AgeGenderFlags
        // property setter.
        AgeGenderFlags.Value = wrappedStream.ReadUInt32();
        Region = (SimRegion)wrappedStream.ReadUInt32();

        if (Version >= 0x90)
        {
            BodySubType = wrappedStream.ReadUInt32();
        }

        // BlendGeometry reference
        BlendGeometry = references.GetBlock<BlendGeometryResource>(wrappedStream.ReadInt32());

        wrappedStream.ReadITG(DiffuseMapKey);
        // Below 0xB0 these two keys are not read and keep whatever values they already held.
        if (Version >= 0xB0)
        {
            wrappedStream.ReadITG(SpecularMapKey);
            wrappedStream.ReadITG(NormalMapKey);
        }

        // U3 is a single byte between the map keys and the deformer keys in both directions.
        U3 = wrappedStream.ReadByte();

        wrappedStream.ReadITG(DeformerMapShapeKey);
        wrappedStream.ReadITG(DeformerMapNormalsKey);

        if (Version >= 0x90)
        {
            wrappedStream.ReadITG(BonePoseKey);
            // U4 closes the record, read only from 0x90 together with the bone pose key, mirroring
            // the end of WriteData.
            U4 = wrappedStream.ReadUInt32();
        }
    }

}
