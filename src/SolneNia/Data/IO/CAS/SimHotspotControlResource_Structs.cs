/*
 * Defines change-notifying data holders: modifier keys with float values, part keys with body
 * types, outfit groups, lists of sculpts, modifiers and parts, and color layers. Every setter
 * follows one pattern: return early when the new value equals the old one, otherwise store it, set
 * IsChanged and raise a notification under the property's name. Constructors create empty lists,
 * so list properties are non-null on a new object. PartData and OutfitPartData name themselves by
 * searching the application's CAS item table, and ModifierData uses the CAS name lookup.
 * PeltLayerData is the only class here that reads and writes itself from a stream.
 */
using SolneNia.Data.IO.Core;
using Color = SolneNia.Data.IO.Core.Geometry.Color;
using SolneNia.Data.IO.Util;
using SolneNia.Shared;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// Pairs a resource key with a float value. Its display text is derived from the key, not
    /// stored.
    /// </summary>
    public class ModifierData : ViewModelBase
    {
        ResourceKey _ModifierKey;
        float _ModifierValue;

        public ResourceKey ModifierKey
        {
            get => this._ModifierKey;
            set
            {
                if (object.Equals(this._ModifierKey, value))
                    return;
                this._ModifierKey = value;
                this.IsChanged = true;
                // ModifierName is computed from ModifierKey, so its notification is raised too,
                // which lets anything bound to the name refresh when the key changes.
                this.OnPropertyChanged(nameof(ModifierName));
                this.OnPropertyChanged(nameof(ModifierKey));
            }
        }
        public float ModifierValue
        {
            get => this._ModifierValue;
            set
            {
                // Compared with ==, so assigning NaN always passes the check, because NaN never
                // equals itself.
                if (this._ModifierValue == value)
                    return;
                this._ModifierValue = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(ModifierValue));
            }
        }

        /// <summary>
        /// Falls back to the key's instance as 16 uppercase hex digits when no name is found;
        /// instance 0x1A shows as 000000000000001A.
        /// </summary>
        public string ModifierName => CASResourceNameLookup.GetName(ModifierKey) ?? ModifierKey.Instance.ToString("X16");

        /// <summary>
        /// Puts the value first: value 0.5 with no known name for instance 0x1A gives "0.5:
        /// 000000000000001A".
        /// </summary>
        public override string ToString() => $"{ModifierValue}: {ModifierName}";
    }

    /// <summary>
    /// Links a part key to a body type. The body type is also the display fallback when the key
    /// matches no CAS item.
    /// </summary>
    public class PartData : ViewModelBase
    {
        ResourceKey _PartKey;
        BodyType _BodyType;

        public ResourceKey PartKey
        {
            get => this._PartKey;
            set
            {
                if (object.Equals(this._PartKey, value))
                    return;
                this._PartKey = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(PartKey));
            }
        }
        public BodyType BodyType
        {
            get => this._BodyType;
            set
            {
                if ((int)this._BodyType == (int)value)
                    return;
                this._BodyType = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(BodyType));
            }
        }

        /// <summary>
        /// Scans CASItems from the start on every call and returns the first item whose Instance
        /// equals the key's instance cast to long. The cast keeps the bits, so instance
        /// 0xFFFFFFFFFFFFFFFF matches an entry stored as -1. When nothing matches, cas is null and
        /// the body type's enum name is shown.
        /// </summary>
        public override string ToString()
        {
            var cas = AppModel.Instance.GameFileTable.CASItems.FirstOrDefault(x => x.Instance == (long)PartKey.Instance);

            return cas?.Name ?? BodyType.ToString();
        }
    }

    /// <summary>
    /// Holds the same key and body type as PartData, plus two 64-bit values that are only stored
    /// and notified here.
    /// </summary>
    public class OutfitPartData : ViewModelBase
    {
        ResourceKey _PartKey;
        BodyType _BodyType;
        ulong _ColorShift;
        ulong _L1;

        public ResourceKey PartKey
        {
            get => this._PartKey;
            set
            {
                if (object.Equals(this._PartKey, value))
                    return;
                this._PartKey = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(PartKey));
            }
        }
        public BodyType BodyType
        {
            get => this._BodyType;
            set
            {
                if ((int)this._BodyType == (int)value)
                    return;
                this._BodyType = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(BodyType));
            }
        }
        public ulong ColorShift
        {
            get => this._ColorShift;
            set
            {
                if ((long)this._ColorShift == (long)value)
                    return;
                this._ColorShift = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(ColorShift));
            }
        }
        public ulong L1
        {
            get => this._L1;
            set
            {
                if ((long)this._L1 == (long)value)
                    return;
                this._L1 = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(L1));
            }
        }

        /// <summary>
        /// Same lookup as PartData: the first CASItems entry with a matching instance gives the
        /// name, otherwise the body type name.
        /// </summary>
        public override string ToString()
        {
            var cas = AppModel.Instance.GameFileTable.CASItems.FirstOrDefault(x => x.Instance == (long)PartKey.Instance);

            return cas?.Name ?? BodyType.ToString();
        }
    }

    /// <summary>
    /// Groups a list of outfits under one category, with one float stored alongside.
    /// </summary>
    public class OutfitEntry : ViewModelBase
    {
        OutfitCategory _Category;
        List<OutfitData> _Outfits;
        float _U;

        public OutfitEntry()
        {
            // Assigned through the setter, so a new entry is already marked as changed and callers
            // can add outfits at once.
            Outfits = new List<OutfitData>();
        }

        public OutfitCategory Category
        {
            get => this._Category;
            set
            {
                if ((int)this._Category == (int)value)
                    return;
                this._Category = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(Category));
            }
        }
        public List<OutfitData> Outfits
        {
            get => this._Outfits;
            set
            {
                // Reference comparison: only assigning a different list instance counts as a
                // change, not editing the current one.
                if (object.Equals(this._Outfits, value))
                    return;
                this._Outfits = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(Outfits));
            }
        }
        public float U
        {
            get => this._U;
            set
            {
                if (this._U == value)
                    return;
                this._U = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(U));
            }
        }

        /// <summary>
        /// The display text is only the category's enum name.
        /// </summary>
        public override string ToString() => Category.ToString();
    }

    /// <summary>
    /// One outfit: three 64-bit values, a one-byte MatchHairStyle value and the list of its parts.
    /// </summary>
    public class OutfitData : ViewModelBase
    {
        ulong _OutfitID;
        ulong _OutfitFlags;
        ulong _Created;
        byte _MatchHairStyle;
        List<OutfitPartData> _PartDataList;

        public OutfitData()
        {
            // Goes through the setter, so PartDataList is non-null and the new instance starts
            // marked as changed.
            PartDataList = new List<OutfitPartData>();
        }

        public ulong OutfitID
        {
            get => this._OutfitID;
            set
            {
                if ((long)this._OutfitID == (long)value)
                    return;
                this._OutfitID = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(OutfitID));
            }
        }
        public ulong OutfitFlags
        {
            get => this._OutfitFlags;
            set
            {
                if ((long)this._OutfitFlags == (long)value)
                    return;
                this._OutfitFlags = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(OutfitFlags));
            }
        }
        public ulong Created
        {
            get => this._Created;
            set
            {
                if ((long)this._Created == (long)value)
                    return;
                this._Created = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(Created));
            }
        }
        public byte MatchHairStyle
        {
            get => this._MatchHairStyle;
            set
            {
                if (this._MatchHairStyle == value)
                    return;
                this._MatchHairStyle = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(MatchHairStyle));
            }
        }
        public List<OutfitPartData> PartDataList
        {
            get => this._PartDataList;
            set
            {
                if (object.Equals(this._PartDataList, value))
                    return;
                this._PartDataList = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(PartDataList));
            }
        }
    }

    /// <summary>
    /// Collects sculpt keys, face and body modifier lists, four physique floats, two part lists, a
    /// voice actor number and a voice pitch.
    /// </summary>
    public class GeneticData : ViewModelBase
    {
        List<ResourceKey> _Sculpts;
        List<ModifierData> _FaceModifiers;
        List<ModifierData> _BodyModifiers;
        float _PhsyiqueHeavy;
        float _PhysiqueFit;
        float _PhysiqueLean;
        float _PhysiqueBony;
        List<PartData> _Parts;
        List<PartData> _GrowthParts;
        uint _VoiceActor;
        float _VoicePitch;

        /// <summary>
        /// Each of the five lists is assigned through its setter, so a new instance is already
        /// marked as changed. Replacing a list later raises its notification, while adding to one
        /// does not.
        /// </summary>
        public GeneticData()
        {
            Sculpts = new List<ResourceKey>();
            FaceModifiers = new List<ModifierData>();
            BodyModifiers = new List<ModifierData>();
            Parts = new List<PartData>();
            GrowthParts = new List<PartData>();
        }

        public List<ResourceKey> Sculpts
        {
            get => this._Sculpts;
            set
            {
                if (object.Equals(this._Sculpts, value))
                    return;
                this._Sculpts = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(Sculpts));
            }
        }
        public List<ModifierData> FaceModifiers
        {
            get => this._FaceModifiers;
            set
            {
                if (object.Equals(this._FaceModifiers, value))
                    return;
                this._FaceModifiers = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(FaceModifiers));
            }
        }
        public List<ModifierData> BodyModifiers
        {
            get => this._BodyModifiers;
            set
            {
                if (object.Equals(this._BodyModifiers, value))
                    return;
                this._BodyModifiers = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(BodyModifiers));
            }
        }
        public float PhsyiqueHeavy
        {
            get => this._PhsyiqueHeavy;
            set
            {
                // Equal floats return early; the other float setters in this class follow the same
                // rule.
                if (this._PhsyiqueHeavy == value)
                    return;
                this._PhsyiqueHeavy = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(PhsyiqueHeavy));
            }
        }
        public float PhysiqueFit
        {
            get => this._PhysiqueFit;
            set
            {
                if (this._PhysiqueFit == value)
                    return;
                this._PhysiqueFit = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(PhysiqueFit));
            }
        }
        public float PhysiqueLean
        {
            get => this._PhysiqueLean;
            set
            {
                if (this._PhysiqueLean == value)
                    return;
                this._PhysiqueLean = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(PhysiqueLean));
            }
        }
        public float PhysiqueBony
        {
            get => this._PhysiqueBony;
            set
            {
                if (this._PhysiqueBony == value)
                    return;
                this._PhysiqueBony = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(PhysiqueBony));
            }
        }
        public List<PartData> Parts
        {
            get => this._Parts;
            set
            {
                if (object.Equals(this._Parts, value))
                    return;
                this._Parts = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(Parts));
            }
        }
        public List<PartData> GrowthParts
        {
            get => this._GrowthParts;
            set
            {
                if (object.Equals(this._GrowthParts, value))
                    return;
                this._GrowthParts = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(GrowthParts));
            }
        }
        public uint VoiceActor
        {
            get => this._VoiceActor;
            set
            {
                // The int casts compare the 32-bit patterns, so any uint value works here.
                if ((int)this._VoiceActor == (int)value)
                    return;
                this._VoiceActor = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(VoiceActor));
            }
        }
        public float VoicePitch
        {
            get => this._VoicePitch;
            set
            {
                if (this._VoicePitch == value)
                    return;
                this._VoicePitch = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(VoicePitch));
            }
        }
    }

    /// <summary>
    /// A 64-bit layer id plus one color, stored as 12 bytes: the id, then the color as a packed
    /// 32-bit integer.
    /// </summary>
    public class PeltLayerData : Serializable
    {
        ulong _LayerID;
        Color _Color;

        public ulong LayerID
        {
            get => this._LayerID;
            set
            {
                if ((long)this._LayerID == (long)value)
                    return;
                this._LayerID = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(LayerID));
            }
        }
        public Color Color
        {
            get => this._Color;
            set
            {
                if (this._Color == value)
                    return;
                this._Color = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(Color));
            }
        }

        /// <summary>
        /// Reads in exactly the order Write emits, so a stream written by Write round-trips field
        /// for field.
        /// </summary>
        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            LayerID = br.ReadUInt64();
            // Reads a signed 32-bit integer because FromArgb takes the same packed int that ToArgb
            // produces in Write.
            Color = Color.FromArgb(br.ReadInt32());
        }

        public override void Write(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            // Id first, then the packed color, matching the order Read expects.
            br.Write(LayerID);
            br.Write(Color.ToArgb());
        }
    }
}
