/*
 * Serializes one row of the thumbnail cache table. Read and Write walk the same layout: a fixed
 * header (type, size, version type, resource id, index, presence byte), then a payload whose shape
 * depends on Type, but only when the presence byte is nonzero, and finally a resource key and an
 * alias byte. Sim and pet types carry a serialization id followed by id-specific fields; object
 * and model types carry a packed count-and-flags word, a model list and extras switched on by flag
 * bits. Every setter marks IsChanged and raises a notification only when the value actually
 * differs.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Logging;

namespace SolneNia.Data.IO.Images;

public class ThumbnailCacheTableEntry : Serializable
{
    private ThumbnailType type;

    private ThumbnailSize size;

    private uint versionType;

    private ulong resourceId;

    private uint index;

    /// <summary>
    /// Treated as a flag: any nonzero value means a type-specific payload follows the header in the
    /// stream, and zero means none does.
    /// </summary>
    private byte isPresent;

    /// <summary>
    /// Chooses which id-specific fields follow it for the sim and pet types; any id outside the
    /// four handled values carries nothing after it.
    /// </summary>
    private SimThumbnailID thumbnailID;

    private byte gender;

    private ulong simID;

    private uint pose;

    private ulong familyID;

    private List<ThumbnailModel> models;

    private ulong paintingKey;

    private uint paintingGroup;

    private uint geoState;

    private uint materialState;

    private byte modelIndex;

    private uint flags;

    /// <summary>
    /// Created in the constructor and filled in place by Read, part by part, rather than replaced.
    /// </summary>
    private ResourceKey key;

    private byte alias;

    private byte petU1;

    private Species petU2;

    /// <summary>
    /// Chooses the payload branch in both Read and Write, so changing it on a loaded entry changes
    /// which of the other fields Write emits.
    /// </summary>
    public ThumbnailType Type
    {
        get
        {
            return type;
        }
        set
        {
            if (type != value)
            {
                type = value;
                IsChanged = true;
                OnPropertyChanged("Type");
            }
        }
    }

    public ThumbnailSize Size
    {
        get
        {
            return size;
        }
        set
        {
            if (size != value)
            {
                size = value;
                IsChanged = true;
                OnPropertyChanged("Size");
            }
        }
    }

    public uint VersionType
    {
        get
        {
            return versionType;
        }
        set
        {
            if (versionType != value)
            {
                versionType = value;
                IsChanged = true;
                OnPropertyChanged("VersionType");
            }
        }
    }

    public ulong ResourceId
    {
        get
        {
            return resourceId;
        }
        set
        {
            if (resourceId != value)
            {
                resourceId = value;
                IsChanged = true;
                OnPropertyChanged("ResourceId");
            }
        }
    }

    public uint Index
    {
        get
        {
            return index;
        }
        set
        {
            if (index != value)
            {
                index = value;
                IsChanged = true;
                OnPropertyChanged("Index");
            }
        }
    }

    public byte IsPresent
    {
        get
        {
            return isPresent;
        }
        set
        {
            if (isPresent != value)
            {
                isPresent = value;
                IsChanged = true;
                OnPropertyChanged("IsPresent");
            }
        }
    }

    public SimThumbnailID ThumbnailID
    {
        get
        {
            return thumbnailID;
        }
        set
        {
            if (thumbnailID != value)
            {
                thumbnailID = value;
                IsChanged = true;
                OnPropertyChanged("ThumbnailID");
            }
        }
    }

    public byte Gender
    {
        get
        {
            return gender;
        }
        set
        {
            if (gender != value)
            {
                gender = value;
                IsChanged = true;
                OnPropertyChanged("Gender");
            }
        }
    }

    public ulong SimID
    {
        get
        {
            return simID;
        }
        set
        {
            if (simID != value)
            {
                simID = value;
                IsChanged = true;
                OnPropertyChanged("SimID");
            }
        }
    }

    public uint Pose
    {
        get
        {
            return pose;
        }
        set
        {
            if (pose != value)
            {
                pose = value;
                IsChanged = true;
                OnPropertyChanged("Pose");
            }
        }
    }

    public ulong FamilyID
    {
        get
        {
            return familyID;
        }
        set
        {
            if (familyID != value)
            {
                familyID = value;
                IsChanged = true;
                OnPropertyChanged("FamilyID");
            }
        }
    }

    /// <summary>
    /// Used only by OBJECT and MODEL rows; its Count is packed into the low 20 bits of the
    /// count-and-flags word on Write.
    /// </summary>
    public List<ThumbnailModel> Models
    {
        get
        {
            return models;
        }
        set
        {
            // Reference comparison: a new list with the same items still counts as a change, and
            // in-place edits to the current list raise nothing.
            if (!object.Equals(models, value))
            {
                models = value;
                IsChanged = true;
                OnPropertyChanged("Models");
            }
        }
    }

    public ulong PaintingKey
    {
        get
        {
            return paintingKey;
        }
        set
        {
            if (paintingKey != value)
            {
                paintingKey = value;
                IsChanged = true;
                OnPropertyChanged("PaintingKey");
            }
        }
    }

    public uint PaintingGroup
    {
        get
        {
            return paintingGroup;
        }
        set
        {
            if (paintingGroup != value)
            {
                paintingGroup = value;
                IsChanged = true;
                OnPropertyChanged("PaintingGroup");
            }
        }
    }

    public uint GeoState
    {
        get
        {
            return geoState;
        }
        set
        {
            if (geoState != value)
            {
                geoState = value;
                IsChanged = true;
                OnPropertyChanged("GeoState");
            }
        }
    }

    public uint MaterialState
    {
        get
        {
            return materialState;
        }
        set
        {
            if (materialState != value)
            {
                materialState = value;
                IsChanged = true;
                OnPropertyChanged("MaterialState");
            }
        }
    }

    public byte ModelIndex
    {
        get
        {
            return modelIndex;
        }
        set
        {
            if (modelIndex != value)
            {
                modelIndex = value;
                IsChanged = true;
                OnPropertyChanged("ModelIndex");
            }
        }
    }

    /// <summary>
    /// After Read this holds only the top 12 bits of the count-and-flags word; the bits also decide
    /// which optional extras Read and Write handle.
    /// </summary>
    public uint Flags
    {
        get
        {
            return flags;
        }
        set
        {
            if (flags != value)
            {
                flags = value;
                IsChanged = true;
                OnPropertyChanged("Flags");
            }
        }
    }

    public ResourceKey Key
    {
        get
        {
            return key;
        }
        set
        {
            if (!object.Equals(key, value))
            {
                key = value;
                IsChanged = true;
                OnPropertyChanged("Key");
            }
        }
    }

    public byte Alias
    {
        get
        {
            return alias;
        }
        set
        {
            if (alias != value)
            {
                alias = value;
                IsChanged = true;
                OnPropertyChanged("Alias");
            }
        }
    }

    /// <summary>
    /// The private setter means only Read can assign this, from the pet-breed serialization id
    /// branch; Write sends back whatever Read stored.
    /// </summary>
    public byte PetU1
    {
        get
        {
            return petU1;
        }
        private set
        {
            if (petU1 != value)
            {
                petU1 = value;
                IsChanged = true;
                OnPropertyChanged("PetU1");
            }
        }
    }

    /// <summary>
    /// Set only by Read, from a raw byte cast to Species, and written back as a byte, so values
    /// outside the named members still round-trip.
    /// </summary>
    public Species PetU2
    {
        get
        {
            return petU2;
        }
        private set
        {
            if (petU2 != value)
            {
                petU2 = value;
                IsChanged = true;
                OnPropertyChanged("PetU2");
            }
        }
    }

    /// <summary>
    /// Models and Key start as empty objects so that Read can add to Models and write into Key's
    /// parts without null checks; both assignments go through the setters, so a new entry starts
    /// with IsChanged set.
    /// </summary>
    public ThumbnailCacheTableEntry()
    {
        Models = new List<ThumbnailModel>();
        Key = new ResourceKey();
    }

    /// <summary>
    /// Fields outside the payload branch taken keep whatever values they already held, which is why
    /// ThumbnailCacheResource.Read creates a fresh entry for every row.
    /// </summary>
    public override void Read(Stream stream)
    {
        BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
        // The header is three 32-bit words, a 64-bit resource id, a 32-bit index and a presence
        // byte, 25 bytes in all, in the same order Write emits them.
        Type = (ThumbnailType)binaryStreamWrapper.ReadUInt32();
        Size = (ThumbnailSize)binaryStreamWrapper.ReadUInt32();
        VersionType = binaryStreamWrapper.ReadUInt32();
        ResourceId = binaryStreamWrapper.ReadUInt64();
        Index = binaryStreamWrapper.ReadUInt32();
        IsPresent = binaryStreamWrapper.ReadByte();
        uint countAndFlags = 0u;
        // A zero presence byte skips the payload entirely and goes straight to the key.
        if (IsPresent > 0)
        {
            // These case lists must stay identical to those in Write; otherwise a row read with
            // one layout is written back with another.
            switch (Type)
            {
                case ThumbnailType.SIM:
                case ThumbnailType.SIM_BUST:
                case ThumbnailType.SIM_CAS_PRESET:
                case ThumbnailType.SIM_CAS_PART:
                case ThumbnailType.SIM_COMPLETE_HEAD:
                case ThumbnailType.SIM_FEATURED_OUTFIT:
                case ThumbnailType.SIM_FULLBODY:
                case ThumbnailType.SIM_PORTRAIT_CAS:
                case ThumbnailType.SIM_HOUSEHOLD:
                case ThumbnailType.PHOTOBOOTH_FAMILY:
                case ThumbnailType.SIM_TRAVEL:
                case ThumbnailType.SIM_GALLERY:
                case ThumbnailType.SIM_MANNEQUIN_OUTFIT:
                case ThumbnailType.SIM_PORTRAIT:
                case ThumbnailType.PETS1:
                case ThumbnailType.PETS2:
                case ThumbnailType.PET_BREED:
                case ThumbnailType.PET_BREED_COAT_PATTERN:
                    {
                        // The id decides the trailing fields: a CAS part id reads one byte, a sim
                        // id reads a 64-bit sim id then a 32-bit pose, a household id reads a
                        // 64-bit family id, and a pet breed id reads two bytes; any other id reads
                        // nothing more.
                        ThumbnailID = (SimThumbnailID)binaryStreamWrapper.ReadUInt32();
                        if (ThumbnailID == SimThumbnailID.CAS_PART_THUMBNAIL_SERIALIZATION_ID)
                        {
                            Gender = binaryStreamWrapper.ReadByte();
                        }
                        else if (ThumbnailID == SimThumbnailID.SIM_THUMBNAIL_SERIALIZATION_ID)
                        {
                            SimID = binaryStreamWrapper.ReadUInt64();
                            Pose = binaryStreamWrapper.ReadUInt32();
                        }
                        else if (ThumbnailID == SimThumbnailID.HOUSEHOLD_THUMBNAIL_SERIALIZATION_ID)
                        {
                            FamilyID = binaryStreamWrapper.ReadUInt64();
                        }
                        else if (ThumbnailID == SimThumbnailID.PET_BREED_THUMBNAIL_SERIALIZATION_ID)
                        {
                            PetU1 = binaryStreamWrapper.ReadByte();
                            // The cast to Species has no range check, so an unlisted byte value is
                            // kept as an unnamed enum value and written back unchanged.
                            PetU2 = (Species)binaryStreamWrapper.ReadByte();
                        }

                        break;
                    }
                case ThumbnailType.OBJECT:
                case ThumbnailType.MODEL:
                    {
                        // The low 20 bits hold the model count and the top 12 bits hold the flags.
                        // For example, 0x82000003 gives Flags 0x82000000 and three models; bit
                        // 0x80000000 then reads PaintingKey and bit 0x2000000 reads MaterialState,
                        // while 0x1000000, 0x40000000 and 0x3C000000 share no bit with it, so
                        // nothing else is read.
                        countAndFlags = binaryStreamWrapper.ReadUInt32();
                        Flags = countAndFlags & 0xFFF00000u;
                        uint modelCount = countAndFlags & 0xFFFFFu;
                        // Cleared before refilling so that a repeated Read does not append to
                        // models left over from an earlier row.
                        Models.Clear();
                        for (int i = 0; i < modelCount; i++)
                        {
                            ThumbnailModel thumbnailModel = new ThumbnailModel();
                            // Each model is a 64-bit key followed by four floats stored into
                            // Position, which therefore needs room for at least four entries.
                            thumbnailModel.ModelKey = binaryStreamWrapper.ReadUInt64();
                            for (int j = 0; j < 4; j++)
                            {
                                thumbnailModel.Position[j] = binaryStreamWrapper.ReadFloat();
                            }

                            Models.Add(thumbnailModel);
                        }

                        // The optional extras follow in a fixed order that is not bit order:
                        // painting key, painting group, geo state, material state, model index.
                        // Write has to keep exactly this order.
                        if ((Flags & 0x80000000u) > 0)
                        {
                            PaintingKey = binaryStreamWrapper.ReadUInt64();
                        }

                        if ((Flags & 0x1000000u) > 0)
                        {
                            PaintingGroup = binaryStreamWrapper.ReadUInt32();
                        }

                        if ((Flags & 0x40000000u) > 0)
                        {
                            GeoState = binaryStreamWrapper.ReadUInt32();
                        }

                        if ((Flags & 0x2000000u) > 0)
                        {
                            MaterialState = binaryStreamWrapper.ReadUInt32();
                        }

                        // Any one of the four bits 0x04000000, 0x08000000, 0x10000000 or
                        // 0x20000000 brings in the single model index byte.
                        if ((Flags & 0x3C000000u) > 0)
                        {
                            ModelIndex = binaryStreamWrapper.ReadByte();
                        }

                        break;
                    }
                case ThumbnailType.FLOOR:
                case ThumbnailType.WALL:
                case ThumbnailType.MAGALOG_EXCHANGE:
                case ThumbnailType.ROOF_PATTERN:
                case ThumbnailType.CEILING_RAIL:
                case ThumbnailType.LOT_PAINT:
                case ThumbnailType.WORLDMAP_LOT:
                case ThumbnailType.BUNDLE_PREVIEW:
                // These named types and any unlisted value log an error and read no payload bytes,
                // then continue straight to the key.
                default:
                    BRADATOLog.Instance.Log(LogLevel.Error, $"Unknown thumbnail type: {Type}");
                    break;
            }
        }

        // The key's parts are written into the existing Key object, so Key's setter and its change
        // notification are not triggered here. The key and alias are read for every row, present
        // or not.
        Key.Type = binaryStreamWrapper.ReadUInt32();
        Key.Group = binaryStreamWrapper.ReadUInt32();
        Key.Instance = binaryStreamWrapper.ReadUInt64();
        Alias = binaryStreamWrapper.ReadByte();
    }

    /// <summary>
    /// Takes the payload branch from the current Type, ThumbnailID, Flags and IsPresent, so these
    /// must agree with the other fields for the output to read back the same way.
    /// </summary>
    public override void Write(Stream stream)
    {
        BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
        binaryStreamWrapper.Write((uint)Type);
        binaryStreamWrapper.Write((uint)Size);
        binaryStreamWrapper.Write(VersionType);
        binaryStreamWrapper.Write(ResourceId);
        binaryStreamWrapper.Write(Index);
        // Written as stored; a nonzero byte commits the row to the type-specific payload below,
        // the same test Read applies.
        binaryStreamWrapper.Write(IsPresent);
        if (IsPresent > 0)
        {
            switch (Type)
            {
                case ThumbnailType.SIM:
                case ThumbnailType.SIM_BUST:
                case ThumbnailType.SIM_CAS_PRESET:
                case ThumbnailType.SIM_CAS_PART:
                case ThumbnailType.SIM_COMPLETE_HEAD:
                case ThumbnailType.SIM_FEATURED_OUTFIT:
                case ThumbnailType.SIM_FULLBODY:
                case ThumbnailType.SIM_PORTRAIT_CAS:
                case ThumbnailType.SIM_HOUSEHOLD:
                case ThumbnailType.PHOTOBOOTH_FAMILY:
                case ThumbnailType.SIM_TRAVEL:
                case ThumbnailType.SIM_GALLERY:
                case ThumbnailType.SIM_MANNEQUIN_OUTFIT:
                case ThumbnailType.SIM_PORTRAIT:
                case ThumbnailType.PETS1:
                case ThumbnailType.PETS2:
                case ThumbnailType.PET_BREED:
                case ThumbnailType.PET_BREED_COAT_PATTERN:
                    {
                        binaryStreamWrapper.Write((uint)ThumbnailID);
                        if (ThumbnailID == SimThumbnailID.CAS_PART_THUMBNAIL_SERIALIZATION_ID)
                        {
                            binaryStreamWrapper.Write(Gender);
                        }
                        else if (ThumbnailID == SimThumbnailID.SIM_THUMBNAIL_SERIALIZATION_ID)
                        {
                            binaryStreamWrapper.Write(SimID);
                            binaryStreamWrapper.Write(Pose);
                        }
                        else if (ThumbnailID == SimThumbnailID.HOUSEHOLD_THUMBNAIL_SERIALIZATION_ID)
                        {
                            binaryStreamWrapper.Write(FamilyID);
                        }
                        else if (ThumbnailID == SimThumbnailID.PET_BREED_THUMBNAIL_SERIALIZATION_ID)
                        {
                            binaryStreamWrapper.Write(PetU1);
                            binaryStreamWrapper.Write((byte)PetU2);
                        }

                        break;
                    }
                case ThumbnailType.OBJECT:
                case ThumbnailType.MODEL:
                    {
                        // The count sits in the low 20 bits and is ORed with Flags, so the count
                        // must stay within 0xFFFFF and Flags must keep its low 20 bits clear, as
                        // Read leaves them. For example, three models with Flags 0x82000000 give
                        // 0x82000003.
                        uint countAndFlags = (uint)Models.Count;
                        countAndFlags |= Flags;
                        binaryStreamWrapper.Write(countAndFlags);
                        foreach (ThumbnailModel model in Models)
                        {
                            binaryStreamWrapper.Write(model.ModelKey);
                            for (int i = 0; i < 4; i++)
                            {
                                binaryStreamWrapper.Write(model.Position[i]);
                            }
                        }

                        // Same gating bits and order as Read, so each extra appears in the output
                        // only when its flag is set.
                        if ((Flags & 0x80000000u) > 0)
                        {
                            binaryStreamWrapper.Write(PaintingKey);
                        }

                        if ((Flags & 0x1000000u) > 0)
                        {
                            binaryStreamWrapper.Write(PaintingGroup);
                        }

                        if ((Flags & 0x40000000u) > 0)
                        {
                            binaryStreamWrapper.Write(GeoState);
                        }

                        if ((Flags & 0x2000000u) > 0)
                        {
                            binaryStreamWrapper.Write(MaterialState);
                        }

                        if ((Flags & 0x3C000000u) > 0)
                        {
                            binaryStreamWrapper.Write(ModelIndex);
                        }

                        break;
                    }
                // These types write no payload. With no default case, any other Type also writes
                // nothing here, matching Read, which consumes nothing for them.
                case ThumbnailType.FLOOR:
                case ThumbnailType.WALL:
                case ThumbnailType.MAGALOG_EXCHANGE:
                case ThumbnailType.ROOF_PATTERN:
                case ThumbnailType.CEILING_RAIL:
                case ThumbnailType.LOT_PAINT:
                case ThumbnailType.WORLDMAP_LOT:
                case ThumbnailType.BUNDLE_PREVIEW:
                    break;
            }
        }

        // The key parts and alias close every row, whether or not a payload was written, in the
        // same order Read consumes them.
        binaryStreamWrapper.Write(Key.Type);
        binaryStreamWrapper.Write(Key.Group);
        binaryStreamWrapper.Write(Key.Instance);
        binaryStreamWrapper.Write(Alias);
    }

    public override string ToString()
    {
        // Produces the Type enum name followed by the key in parentheses.
        return $"{Type}: ({Key})";
    }
}
