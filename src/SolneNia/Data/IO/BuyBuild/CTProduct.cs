/*
 * Holds a product record's fields and converts them to and from a binary record whose layout
 * depends on the stored version. Read fills the fields in stream order and Write emits them in the
 * same order, so the two must change together. The version decides whether tags are 16 or 32 bits
 * wide, and whether a pack block or one or two single-byte fields follow the style list. Write
 * raises an old version to 0x0A when a tag needs 32 bits. Each setter ignores an equal value;
 * otherwise it sets IsChanged and raises a property notification, which the Xceed property grid
 * can show.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild;

[ExpandableObject]
public class CTProduct : Serializable, IVersionResource
{
    /// <summary>
    /// Starts at version 0x0A, so a new product writes the pack layout. pack_reserved starts at
    /// nine bytes because Write emits the array as it is and Read takes back exactly nine.
    /// </summary>
    public CTProduct()
    {
        Styles = new List<PackedResource>();
        Tags = new List<TagEntry>();

        version = 0x0A;
        pack_flags = new PackFlags(0x80);
        pack_reserved = new byte[9];
    }

    #region Property
    /// <summary>
    /// Only Read and the tag-width check in Write change this; Version has no setter.
    /// </summary>
    private uint version;
    private short pack_id;
    private PackFlags pack_flags;
    private byte[] pack_reserved;
    private byte unused2;
    private byte unused3;
    private uint gameplay_locked_description_key;
    private uint gameplay_unlocked_description_key;
    private ushort swatch_colors_sort_priority;
    private uint name_hash;
    private uint description_hash;
    private int simoleon_price;
    private uint dev_category_flags;
    private ulong thumbnail_hash;
    private List<PackedResource> styles = new();
    private List<TagEntry> tags = new();
    private List<ObjectTooltipTagItem> object_tooltip_tags = new();
    private ulong variant_thumb_image_hash;

    public ushort SwatchColorsSortPriority
    {
        get => swatch_colors_sort_priority;

        set
        {
            if (swatch_colors_sort_priority == value)
                return;

            swatch_colors_sort_priority = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SwatchColorsSortPriority));
        }
    }

    public uint GameplayUnlockedDescriptionKey
    {
        get => gameplay_unlocked_description_key;

        set
        {
            if (gameplay_unlocked_description_key == value)
                return;

            gameplay_unlocked_description_key = value;
            IsChanged = true;
            OnPropertyChanged(nameof(GameplayUnlockedDescriptionKey));
        }
    }

    public uint GameplayLockedDescriptionKey
    {
        get => gameplay_locked_description_key;

        set
        {
            if (gameplay_locked_description_key == value)
                return;

            gameplay_locked_description_key = value;
            IsChanged = true;
            OnPropertyChanged(nameof(GameplayLockedDescriptionKey));
        }
    }

    public byte Unused3
    {
        get => unused3;

        set
        {
            if (unused3 == value)
                return;

            unused3 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Unused3));
        }
    }

    public byte Unused2
    {
        get => unused2;

        set
        {
            if (unused2 == value)
                return;

            unused2 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Unused2));
        }
    }

    /// <summary>
    /// Equals on arrays compares references, so assigning a new array with the same bytes still
    /// counts as a change. The array's length has to stay nine to match the nine bytes Read takes.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public byte[] PackReserved
    {
        get => pack_reserved;

        set
        {
            if (Equals(PackReserved, value))
                return;

            pack_reserved = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PackReserved));
        }
    }

    [ExpandableObject]
    public PackFlags PackFlags
    {
        get => pack_flags;

        set
        {
            if (Equals(pack_flags, value))
                return;

            pack_flags = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PackFlags));
        }
    }

    /// <summary>
    /// Casts the raw 16-bit field to the enum; a value with no named member still casts and prints
    /// as a plain number.
    /// </summary>
    public PackID PackID => (PackID)pack_id;

    [System.ComponentModel.Browsable(false)]
    [System.Text.Json.Serialization.JsonIgnore]
    public short PackIDInternal
    {
        get => pack_id;

        // PackID is derived from the same field, so both notifications are raised.
        set
        {
            if (pack_id == value)
                return;

            pack_id = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PackID));
            OnPropertyChanged(nameof(PackIDInternal));
        }
    }

    public uint Version => version;

    public uint NameHash
    {
        get => name_hash;

        set
        {
            if (name_hash == value)
                return;

            name_hash = value;
            IsChanged = true;
            OnPropertyChanged(nameof(NameHash));
        }
    }

    public uint DescriptionHash
    {
        get => description_hash;

        set
        {
            if (description_hash == value)
                return;

            description_hash = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DescriptionHash));
        }
    }

    public int SimoleonPrice
    {
        get => simoleon_price;

        set
        {
            if (simoleon_price == value)
                return;

            simoleon_price = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SimoleonPrice));
        }
    }

    public uint DevCategoryFlags
    {
        get => dev_category_flags;

        set
        {
            if (dev_category_flags == value)
                return;

            dev_category_flags = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DevCategoryFlags));
        }
    }

    public ulong ThumbnailHash
    {
        get => thumbnail_hash;

        set
        {
            if (thumbnail_hash == value)
                return;

            thumbnail_hash = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ThumbnailHash));
        }
    }

    /// <summary>
    /// Equality here is by reference, as it is for Tags and ObjectTooltipTags. Adding items to or
    /// removing them from the current list raises no notification and leaves IsChanged as it was.
    /// </summary>
    public List<PackedResource> Styles
    {
        get => styles;

        set
        {
            if (Equals(styles, value))
                return;

            styles = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Styles));
        }
    }

    public List<TagEntry> Tags
    {
        get => tags;

        set
        {
            if (Equals(tags, value))
                return;

            tags = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Tags));
        }
    }

    public List<ObjectTooltipTagItem> ObjectTooltipTags
    {
        get => object_tooltip_tags;

        set
        {
            if (Equals(object_tooltip_tags, value))
                return;

            object_tooltip_tags = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ObjectTooltipTags));
        }
    }

    public ulong VariantThumbImageHash
    {
        get => variant_thumb_image_hash;

        set
        {
            if (variant_thumb_image_hash == value)
                return;

            variant_thumb_image_hash = value;
            IsChanged = true;
            OnPropertyChanged(nameof(VariantThumbImageHash));
        }
    }

    #endregion Property
    #region HasTag
    /// <summary>
    /// Copies the arguments into a list and is true when any stored tag is among them; with no
    /// arguments it is false.
    /// </summary>
    public virtual bool HasTag(params TagValue[] tv)
    {
        var tags = tv.ToList();
        return Tags.Any(x => tags.Contains(x.Tag));
    }

    public virtual bool HasTag(TagValue tv) => Tags.Any(x => x.Tag == tv);

    /// <summary>
    /// Appends without looking for an existing entry, so adding the same tag twice stores it twice.
    /// </summary>
    public virtual void AddTag(TagValue tv) => Tags.Add(new TagEntry { Tag = tv });
    #endregion HasTag
    #region IO
    /// <summary>
    /// The setters used here raise notifications and may set IsChanged. The pack fields, the two
    /// single-byte fields and the last three fields before VariantThumbImageHash go straight to the
    /// backing fields and raise none.
    /// </summary>
    public override void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);
        version = reader.ReadUInt32();
        this.CheckVersion(0x0B, 0x00);

        NameHash = reader.ReadUInt32();
        DescriptionHash = reader.ReadUInt32();
        SimoleonPrice = reader.ReadInt32();
        ThumbnailHash = reader.ReadUInt64();
        DevCategoryFlags = reader.ReadUInt32();
        // Styles and Tags are replaced rather than cleared, so every Read starts from empty lists.
        Styles = new List<PackedResource>();

        // The style count is one byte, so at most 255 styles can be read back. Each entry is an
        // instance, type and group key, wrapped as an external resource.
        var count = reader.ReadByte();
        for (var i = 0; i < count; i++)
        {
            var desc = new ResourceKey();

            desc.Instance = reader.ReadUInt64();
            desc.Type = reader.ReadUInt32();
            desc.Group = reader.ReadUInt32();

            Styles.Add(new ExternalResource(desc));
        }

        // From version 0x0A a 12-byte pack block follows: a 2-byte id, 1 flag byte and 9 reserved
        // bytes. Earlier versions hold one byte, plus a second only when the first is non-zero;
        // for example 0x00 is one byte in total, 0x01 is two.
        if (version >= 0x0A)
        {
            pack_id = reader.ReadInt16();
            pack_flags = new PackFlags(reader.ReadByte());
            pack_reserved = reader.ReadBytes(9);
        }
        else
        {
            unused2 = reader.ReadByte();
            if (unused2 > 0)
            {
                unused3 = reader.ReadByte();
            }
        }

        var tagCount = reader.ReadInt32();
        Tags = new List<TagEntry>();
        for (var i = 0; i < tagCount; i++)
        {
            // Versions below 10 store each tag in 2 bytes, and later versions in 4.
            Tags.Add(new TagEntry(version < 10u ? reader.ReadUInt16() : reader.ReadUInt32()));
        }

        var tooltipTagCount = reader.ReadUInt32();
        ObjectTooltipTags = new List<ObjectTooltipTagItem>();
        // tooltipTagCount is unsigned and is read without a limit, so a bad value makes this loop run until
        // the stream runs out.
        for (var i = 0; i < tooltipTagCount; i++)
        {
            var item = new ObjectTooltipTagItem();
            // Each item reads from the same stream, so its bytes sit between the count and the two
            // description keys.
            item.Read(stream);
            ObjectTooltipTags.Add(item);
        }

        // These three go to the fields directly, without notifications or IsChanged.
        gameplay_locked_description_key = reader.ReadUInt32();
        gameplay_unlocked_description_key = reader.ReadUInt32();
        swatch_colors_sort_priority = reader.ReadUInt16();
        VariantThumbImageHash = reader.ReadUInt64();
    }

    /// <summary>
    /// Writes the fields in the exact order Read expects, and may raise version before writing it.
    /// </summary>
    public override void Write(Stream stream)
    {
        var writer = new BinaryWriter(stream);

        // A tag above 65535 cannot fit the 16-bit width of old versions, so the version is raised
        // to 0x0A. For example, version 9 with tag 70000 is written as version 10, with 32-bit
        // tags and the pack block in place of the single-byte fields.
        if (Tags.Any(x => x.TagValue.Value > 65535U) && Version < 10u)
        {
            version = 0x0A;
        }

        writer.Write(version);
        writer.Write(NameHash);
        writer.Write(DescriptionHash);
        writer.Write(SimoleonPrice);
        writer.Write(ThumbnailHash);
        writer.Write(DevCategoryFlags);
        // The count is one byte, matching Read.
        writer.Write((byte)Styles.Count);
        foreach (var item in Styles)
        {
            writer.Write(item.Key.Instance);
            writer.Write(item.Key.Type);
            writer.Write(item.Key.Group);
        }

        // Uses the same version test as Read, so a version raised above also switches to the pack
        // block. That block is written from pack_id, pack_flags and pack_reserved as they stand.
        if (version >= 10u)
        {
            writer.Write(pack_id);
            writer.Write(pack_flags.Value);
            writer.Write(pack_reserved);
        }
        else
        {
            writer.Write(unused2);
            if (unused2 > 0)
            {
                writer.Write(unused3);
            }
        }

        writer.Write(Tags.Count);
        foreach (var tagEntry in Tags)
        {
            if (version >= 10u)
            {
                writer.Write((uint)tagEntry.Tag);
            }
            else
            {
                // Only reached when version is below 10, where the check above found no
                // TagValue.Value over 65535.
                writer.Write((ushort)((uint)tagEntry.Tag));
            }
        }

        writer.Write((uint)ObjectTooltipTags.Count);
        foreach (var objectTooltipTag in ObjectTooltipTags)
        {
            // Each item writes to the raw stream between writer calls. BinaryWriter passes every
            // write straight to the stream, so the bytes land in order.
            objectTooltipTag.Write(stream);
        }

        writer.Write(gameplay_locked_description_key);
        writer.Write(gameplay_unlocked_description_key);
        writer.Write(swatch_colors_sort_priority);
        writer.Write(VariantThumbImageHash);
    }
    #endregion IO
}
