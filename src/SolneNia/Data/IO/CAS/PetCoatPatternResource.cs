/*
 * Holds a pet coat pattern record and converts it to and from its binary form. Read fills the
 * scalar fields in a fixed order, then a count-prefixed list of PeltLayerData entries that parse
 * themselves, then a count-prefixed list of category/value tags. Write emits the same fields in
 * the same order, so a read followed by a write reproduces the layout. Each property setter
 * ignores an equal value and otherwise sets IsChanged and raises a change notification, so loading
 * through Read also marks the resource changed wherever a value differs from its previous one.
 * DisplayName is built from the tag list each time it is asked for.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;

namespace SolneNia.Data.IO.CAS;

public class PetCoatPatternResource : PackedResource, IVersionResource, IDisplayName, IAgeGenderFlags, ICASTagList
{
    /// <summary>
    /// Builds a key from the static Type value, then defers to the keyed constructor so the
    /// pelt-layer list and flags exist before Read uses them.
    /// </summary>
    public PetCoatPatternResource() : this(new ResourceKey(Type))
    {
    }

    /// <summary>
    /// Type ID given to keys made by the parameterless constructor; being a non-readonly static,
    /// any reassignment affects every later instance.
    /// </summary>
    public static uint Type = 0xC4DFAE6D;

    /// <summary>
    /// Read clears PeltLayers and writes into AgeGenderFlags.Value without creating them, so both
    /// must be non-null before Read is called.
    /// </summary>
    public PetCoatPatternResource(IResourceKey key) : base(key)
    {
        PeltLayers = new List<PeltLayerData>();
        AgeGenderFlags = new AgeGenderFlags(0);
    }

    private List<Tag> _tags = new();
    private uint _version;
    private AgeGenderFlags _ageGenderFlags;
    private uint _u1;
    private float _sortOrder;
    private ushort _secondaryDisplayIndex;
    private ulong _prototypeId;
    private uint _u2;
    private uint _u3;
    private bool _allowForRandom;
    private List<PeltLayerData> _peltLayers;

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
            OnPropertyChanged(nameof(AgeGenderFlags));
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

    public float SortOrder
    {
        get => _sortOrder;
        set
        {
            if (_sortOrder == value) return;
            _sortOrder = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SortOrder));
        }
    }

    public ushort SecondaryDisplayIndex
    {
        get => _secondaryDisplayIndex;
        set
        {
            if (_secondaryDisplayIndex == value) return;
            _secondaryDisplayIndex = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SecondaryDisplayIndex));
        }
    }

    public ulong PrototypeId
    {
        get => _prototypeId;
        set
        {
            if (_prototypeId == value) return;
            _prototypeId = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PrototypeId));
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

    public bool AllowForRandom
    {
        get => _allowForRandom;
        set
        {
            if (_allowForRandom == value) return;
            _allowForRandom = value;
            IsChanged = true;
            OnPropertyChanged(nameof(AllowForRandom));
        }
    }

    public List<PeltLayerData> PeltLayers
    {
        get => _peltLayers;
        set
        {
            // Equals on two lists compares references, so assigning a different list with
            // identical items still counts as a change.
            if (Equals(_peltLayers, value)) return;
            _peltLayers = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PeltLayers));
        }
    }
    public List<Tag> Tags
    {
        get => _tags;
        set
        {
            if (Equals(_tags, value)) return;
            _tags = value;
            IsChanged = true;
            // DisplayName derives from the tags, so replacing the list refreshes it too; Read
            // refills the existing list in place and so raises neither notification.
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged(nameof(Tags));
        }
    }

    public string DisplayName
    {
        get
        {
            // FirstOrDefault yields null when no Breed-category tag exists, which the null check
            // below relies on; only the first matching tag is used.
            var speciesTag = Tags.Where(x => x.Category == TagCategory.Breed).Select(x => x.TagValue.ToString().Replace("Breed_", "")).FirstOrDefault();
            var patternTag = Tags.Where(x => x.Category == TagCategory.CoatPattern).Select(x => x.TagValue.ToString().Replace("CoatPattern_", "")).FirstOrDefault();

            var displayName = "";
            if (speciesTag != null)
            {
                // The space is added even without a pattern tag, so a breed tag printing as
                // Breed_A alone gives "A " and adding CoatPattern_B gives "A B"; no matching tags
                // give an empty string.
                displayName = speciesTag + " ";
            }
            if (patternTag != null)
            {
                displayName += patternTag;
            }

            return displayName;
        }
    }

    public override void Read(Stream stream)
    {
        var wrappedStream = new BinaryStreamWrapper(stream);
        Version = wrappedStream.ReadUInt32();
        // Writes the raw value into the existing flags object rather than through the
        // AgeGenderFlags property setter.
        AgeGenderFlags.Value = wrappedStream.ReadUInt32();
        U1 = wrappedStream.ReadUInt32();
        SortOrder = wrappedStream.ReadFloat();
        SecondaryDisplayIndex = wrappedStream.ReadUInt16();
        PrototypeId = wrappedStream.ReadUInt64();
        U2 = wrappedStream.ReadUInt32();
        U3 = wrappedStream.ReadUInt32();
        // Any nonzero byte reads as true; Write emits only 1 or 0.
        AllowForRandom = wrappedStream.ReadByte() != 0;

        PeltLayers.Clear();
        var sizePeltLayersList = wrappedStream.ReadUInt32();
        for (var i = 0; i < sizePeltLayersList; i++)
        {
            var decayMapIndex = new PeltLayerData();
            // Each layer parses from the underlying stream instead of the wrapper, continuing from
            // the shared stream position.
            decayMapIndex.Read(stream);
            PeltLayers.Add(decayMapIndex);
        }


        Tags.Clear();
        {
            // The tag count is signed, so a zero or negative value leaves the list empty.
            var size = wrappedStream.ReadInt32();
            for (var i = 0; i < size; i++)
            {
                // Each tag takes six bytes: a 16-bit category followed by a 32-bit value.
                var tag = new Tag
                {
                    Category = (TagCategory)wrappedStream.ReadUInt16(),
                    TagValue = (TagValue)wrappedStream.ReadUInt32()
                };
                Tags.Add(tag);
            }
        }
    }


    public override void Write(Stream stream)
    {
        var wrappedStream = new BinaryStreamWrapper(stream);

        // The order must match Read exactly, because the layout carries no field markers or
        // lengths beyond the two list counts.
        wrappedStream.Write(Version);
        wrappedStream.Write(AgeGenderFlags.Value);
        wrappedStream.Write(U1);
        wrappedStream.Write(SortOrder);
        wrappedStream.Write(SecondaryDisplayIndex);
        wrappedStream.Write(PrototypeId);
        wrappedStream.Write(U2);
        wrappedStream.Write(U3);
        wrappedStream.Write((byte)(AllowForRandom ? 0x01 : 0x00));

        // Each list is written as its count followed by its entries, the shape Read expects.
        wrappedStream.Write(PeltLayers.Count);
        foreach (var peltLayer in PeltLayers)
        {
            peltLayer.Write(stream);
        }


        wrappedStream.Write(Tags.Count);
        foreach (var tag in Tags)
        {
            wrappedStream.Write((ushort)tag.Category);
            wrappedStream.Write((uint)tag.TagValue);
        }
    }
}
