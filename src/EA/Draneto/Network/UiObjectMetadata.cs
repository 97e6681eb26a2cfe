/*
 * Carries an object's display data as a protobuf-net message that is also a bindable view model: a
 * tip style, names, texts, values, icons and timers. Scalar fields keep their value in a nullable
 * backing field so that "never set" differs from zero. The getter reports the default,
 * ShouldSerializeX tells protobuf-net whether to write the field, and ResetX returns it to unset.
 * Text, key and nested-message fields are plain references written when non-null. List fields are
 * fixed instances filled in place. Setters act only on a real change, then set IsChanged and raise
 * OnPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class UiObjectMetadata : ViewModelBase, IExtensible
{
    /// <summary>
    /// Serialized as its integer value. 0 is also what hover_tip and debug_hover_tip return while
    /// unset, so an unset style and an explicit HOVER_TIP_DISABLED read the same and differ only in
    /// ShouldSerializehover_tip.
    /// </summary>
    [ProtoContract]
    public enum HoverTipStyle
    {
        HOVER_TIP_DISABLED = 0,
        HOVER_TIP_DEFAULT = 1,
        HOVER_TIP_CONSUMABLE_CRAFTABLE = 2,
        HOVER_TIP_GARDENING = 3,
        HOVER_TIP_COLLECTION = 4,
        HOVER_TIP_CUSTOM_OBJECT = 5,
        HOVER_TIP_ICON_TITLE_DESCRIPTION = 6,
        HOVER_TIP_OBJECT_RELATIONSHIP = 7
    }

    /// <summary>
    /// Holds fields with numbers this contract does not declare. It is created on demand by
    /// GetExtensionObject, so those fields are written back out with the rest of the message.
    /// </summary>
    private IExtension __pbn__extensionData;

    private SparseMessageData __pbn__sparse_data;

    /// <summary>
    /// Nullable so that presence is tracked apart from the value. Null means tag 2 is omitted on
    /// write.
    /// </summary>
    private HoverTipStyle? __pbn__hover_tip;

    private HoverTipStyle? __pbn__debug_hover_tip;

    /// <summary>
    /// Null means absent. The custom_name getter maps null to an empty string, but
    /// ShouldSerializecustom_name still sees the null.
    /// </summary>
    private string __pbn__custom_name;

    private LocalizedString __pbn__recipe_name;

    private ulong? __pbn__crafter_sim_id;

    private LocalizedString __pbn__recipe_description;

    private uint? __pbn__quality;

    private uint? __pbn__servings;

    private ulong? __pbn__spoiled_time;

    private LocalizedString __pbn__percentage_left;

    private LocalizedString __pbn__style_name;

    private uint? __pbn__simoleon_value;

    private ResourceKey __pbn__main_icon;

    private LocalizedString __pbn__quality_description;

    private uint? __pbn__quality_color;

    private string __pbn__inscription;

    private string __pbn__custom_description;

    private LocalizedString __pbn__header;

    private LocalizedString __pbn__subtext;

    private LocalizedString __pbn__crafted_by_text;

    private LocalizedString __pbn__stolen_from_text;

    private LocalizedString __pbn__rarity_text;

    private LocalizedString __pbn__simoleon_text;

    private LocalizedString __pbn__relic_description;

    private float? __pbn__evolution_progress;

    private LocalizedString __pbn__season_text;

    private LocalizedString __pbn__spoiled_time_text;

    private ulong? __pbn__rel_override_id;

    private LocalizedString __pbn__simoleon_custom_text;

    private uint? __pbn__creature_type;

    private LocalizedString __pbn__header_subtext;

    private LocalizedString __pbn__header_status;

    private uint? __pbn__mark_up_value;

    private LocalizedString __pbn__footer_text;

    /// <summary>
    /// Tag 7 travels between tags 6 and 8 even though it is declared first, because tag numbers,
    /// not declaration order, identify fields. Each number must stay fixed for both ends to agree.
    /// The property is getter-only, so protobuf-net appends into this existing list on read. Adding
    /// or removing items raises no property notification and leaves IsChanged untouched.
    /// </summary>
    [ProtoMember(7)]
    public List<LocalizedString> buff_effects { get; } = new List<LocalizedString>();

    [ProtoMember(1)]
    public SparseMessageData sparse_data
    {
        get
        {
            return __pbn__sparse_data;
        }
        set
        {
            // Assigning the same reference, or a value its Equals treats as equal, is ignored.
            // Assigning null drops tag 1 from the output.
            if (!object.Equals(__pbn__sparse_data, value))
            {
                __pbn__sparse_data = value;
                IsChanged = true;
                OnPropertyChanged("sparse_data");
            }
        }
    }

    [DefaultValue(HoverTipStyle.HOVER_TIP_DISABLED)]
    [ProtoMember(2)]
    public HoverTipStyle hover_tip
    {
        get
        {
            return __pbn__hover_tip.GetValueOrDefault();
        }
        set
        {
            // The compare uses the getter, not the backing field. So on an unset hover_tip,
            // assigning HOVER_TIP_DISABLED (0) equals the reported default and is ignored: the
            // field stays unset and is not written. Assigning HOVER_TIP_GARDENING (3) stores 3,
            // marks the object changed and notifies.
            if (hover_tip != value)
            {
                __pbn__hover_tip = value;
                IsChanged = true;
                OnPropertyChanged("hover_tip");
            }
        }
    }

    /// <summary>
    /// protobuf-net finds this method by its name and calls it to decide whether tag 2 is written.
    /// It tests presence, not value. Setting 3 and then 0 leaves HasValue true, so an explicit 0 is
    /// written.
    /// </summary>
    public bool ShouldSerializehover_tip()
    {
        return __pbn__hover_tip.HasValue;
    }

    /// <summary>
    /// Returns the field to unset without setting IsChanged or raising OnPropertyChanged, even when
    /// the reported value changes, for example from 3 back to HOVER_TIP_DISABLED. Bound views are
    /// not told.
    /// </summary>
    public void Resethover_tip()
    {
        __pbn__hover_tip = null;
    }

    [DefaultValue(HoverTipStyle.HOVER_TIP_DISABLED)]
    [ProtoMember(3)]
    public HoverTipStyle debug_hover_tip
    {
        get
        {
            return __pbn__debug_hover_tip.GetValueOrDefault();
        }
        set
        {
            // Follows the same presence rules as hover_tip, tracked in its own backing field and
            // written under tag 3.
            if (debug_hover_tip != value)
            {
                __pbn__debug_hover_tip = value;
                IsChanged = true;
                OnPropertyChanged("debug_hover_tip");
            }
        }
    }

    public bool ShouldSerializedebug_hover_tip()
    {
        return __pbn__debug_hover_tip.HasValue;
    }

    public void Resetdebug_hover_tip()
    {
        __pbn__debug_hover_tip = null;
    }

    [DefaultValue("")]
    [ProtoMember(4)]
    public string custom_name
    {
        get
        {
            // Never returns null, so bindings see an empty string when the field is absent.
            return __pbn__custom_name ?? "";
        }
        set
        {
            // Unlike the numeric setters, this compares with the raw backing field. Assigning ""
            // while the field is null counts as a change: it stores "", marks the object changed
            // and makes the field serialize as an empty string. Assigning null to a set value
            // clears presence and does notify.
            if (!string.Equals(__pbn__custom_name, value, StringComparison.Ordinal))
            {
                __pbn__custom_name = value;
                IsChanged = true;
                OnPropertyChanged("custom_name");
            }
        }
    }

    public bool ShouldSerializecustom_name()
    {
        return __pbn__custom_name != null;
    }

    public void Resetcustom_name()
    {
        __pbn__custom_name = null;
    }

    [ProtoMember(5)]
    public LocalizedString recipe_name
    {
        get
        {
            return __pbn__recipe_name;
        }
        set
        {
            if (!object.Equals(__pbn__recipe_name, value))
            {
                __pbn__recipe_name = value;
                IsChanged = true;
                OnPropertyChanged("recipe_name");
            }
        }
    }

    /// <summary>
    /// FixedSize writes this ulong as an 8-byte fixed64 instead of a varint. Every id costs 8 bytes
    /// whatever its size, and the other end must read tag 6 with the same encoding.
    /// </summary>
    [ProtoMember(6, DataFormat = DataFormat.FixedSize)]
    public ulong crafter_sim_id
    {
        get
        {
            return __pbn__crafter_sim_id.GetValueOrDefault();
        }
        set
        {
            if (crafter_sim_id != value)
            {
                __pbn__crafter_sim_id = value;
                IsChanged = true;
                OnPropertyChanged("crafter_sim_id");
            }
        }
    }

    public bool ShouldSerializecrafter_sim_id()
    {
        return __pbn__crafter_sim_id.HasValue;
    }

    public void Resetcrafter_sim_id()
    {
        __pbn__crafter_sim_id = null;
    }

    [ProtoMember(8)]
    public LocalizedString recipe_description
    {
        get
        {
            return __pbn__recipe_description;
        }
        set
        {
            if (!object.Equals(__pbn__recipe_description, value))
            {
                __pbn__recipe_description = value;
                IsChanged = true;
                OnPropertyChanged("recipe_description");
            }
        }
    }

    [ProtoMember(9)]
    public uint quality
    {
        get
        {
            return __pbn__quality.GetValueOrDefault();
        }
        set
        {
            if (quality != value)
            {
                __pbn__quality = value;
                IsChanged = true;
                OnPropertyChanged("quality");
            }
        }
    }

    public bool ShouldSerializequality()
    {
        return __pbn__quality.HasValue;
    }

    public void Resetquality()
    {
        __pbn__quality = null;
    }

    [ProtoMember(10)]
    public uint servings
    {
        get
        {
            return __pbn__servings.GetValueOrDefault();
        }
        set
        {
            // Compared through the getter, so setting 0 on an unset servings is ignored and
            // nothing is written. Setting 4 and then 0 stores an explicit 0 that is serialized.
            if (servings != value)
            {
                __pbn__servings = value;
                IsChanged = true;
                OnPropertyChanged("servings");
            }
        }
    }

    public bool ShouldSerializeservings()
    {
        return __pbn__servings.HasValue;
    }

    public void Resetservings()
    {
        __pbn__servings = null;
    }

    [ProtoMember(11)]
    public ulong spoiled_time
    {
        get
        {
            return __pbn__spoiled_time.GetValueOrDefault();
        }
        set
        {
            // Uses the default varint encoding. Unset and 0 both read as 0 here; only
            // ShouldSerializespoiled_time tells them apart.
            if (spoiled_time != value)
            {
                __pbn__spoiled_time = value;
                IsChanged = true;
                OnPropertyChanged("spoiled_time");
            }
        }
    }

    public bool ShouldSerializespoiled_time()
    {
        return __pbn__spoiled_time.HasValue;
    }

    public void Resetspoiled_time()
    {
        __pbn__spoiled_time = null;
    }

    [ProtoMember(12)]
    public LocalizedString percentage_left
    {
        get
        {
            return __pbn__percentage_left;
        }
        set
        {
            if (!object.Equals(__pbn__percentage_left, value))
            {
                __pbn__percentage_left = value;
                IsChanged = true;
                OnPropertyChanged("percentage_left");
            }
        }
    }

    [ProtoMember(13)]
    public LocalizedString style_name
    {
        get
        {
            return __pbn__style_name;
        }
        set
        {
            if (!object.Equals(__pbn__style_name, value))
            {
                __pbn__style_name = value;
                IsChanged = true;
                OnPropertyChanged("style_name");
            }
        }
    }

    [ProtoMember(14)]
    public uint simoleon_value
    {
        get
        {
            return __pbn__simoleon_value.GetValueOrDefault();
        }
        set
        {
            if (simoleon_value != value)
            {
                __pbn__simoleon_value = value;
                IsChanged = true;
                OnPropertyChanged("simoleon_value");
            }
        }
    }

    public bool ShouldSerializesimoleon_value()
    {
        return __pbn__simoleon_value.HasValue;
    }

    public void Resetsimoleon_value()
    {
        __pbn__simoleon_value = null;
    }

    [ProtoMember(15)]
    public ResourceKey main_icon
    {
        get
        {
            return __pbn__main_icon;
        }
        set
        {
            // A reference field with no separate presence flag: null means omitted, and any
            // instance is written.
            if (!object.Equals(__pbn__main_icon, value))
            {
                __pbn__main_icon = value;
                IsChanged = true;
                OnPropertyChanged("main_icon");
            }
        }
    }

    /// <summary>
    /// Repeated tag 16. Like the other list properties it cannot be replaced, only edited in place,
    /// and those edits bypass change tracking.
    /// </summary>
    [ProtoMember(16)]
    public List<ResourceKey> sub_icons { get; } = new List<ResourceKey>();

    [ProtoMember(17)]
    public LocalizedString quality_description
    {
        get
        {
            return __pbn__quality_description;
        }
        set
        {
            if (!object.Equals(__pbn__quality_description, value))
            {
                __pbn__quality_description = value;
                IsChanged = true;
                OnPropertyChanged("quality_description");
            }
        }
    }

    /// <summary>
    /// Written as a 4-byte fixed32. A value such as 0xFF00FF00 would take 5 bytes as a varint but
    /// always takes 4 here.
    /// </summary>
    [ProtoMember(18, DataFormat = DataFormat.FixedSize)]
    public uint quality_color
    {
        get
        {
            return __pbn__quality_color.GetValueOrDefault();
        }
        set
        {
            if (quality_color != value)
            {
                __pbn__quality_color = value;
                IsChanged = true;
                OnPropertyChanged("quality_color");
            }
        }
    }

    public bool ShouldSerializequality_color()
    {
        return __pbn__quality_color.HasValue;
    }

    public void Resetquality_color()
    {
        __pbn__quality_color = null;
    }

    /// <summary>
    /// Tags 19 and 20 are separate lists. Nothing in this class keeps their counts equal or pairs
    /// their items.
    /// </summary>
    [ProtoMember(19)]
    public List<LocalizedString> object_info_names { get; } = new List<LocalizedString>();

    [ProtoMember(20)]
    public List<LocalizedString> object_info_descriptions { get; } = new List<LocalizedString>();

    /// <summary>
    /// Follows the same null-versus-empty rules as custom_name, under tag 21.
    /// </summary>
    [DefaultValue("")]
    [ProtoMember(21)]
    public string inscription
    {
        get
        {
            return __pbn__inscription ?? "";
        }
        set
        {
            if (!string.Equals(__pbn__inscription, value, StringComparison.Ordinal))
            {
                __pbn__inscription = value;
                IsChanged = true;
                OnPropertyChanged("inscription");
            }
        }
    }

    public bool ShouldSerializeinscription()
    {
        return __pbn__inscription != null;
    }

    public void Resetinscription()
    {
        __pbn__inscription = null;
    }

    /// <summary>
    /// Follows the same null-versus-empty rules as custom_name, under tag 22.
    /// </summary>
    [DefaultValue("")]
    [ProtoMember(22)]
    public string custom_description
    {
        get
        {
            return __pbn__custom_description ?? "";
        }
        set
        {
            if (!string.Equals(__pbn__custom_description, value, StringComparison.Ordinal))
            {
                __pbn__custom_description = value;
                IsChanged = true;
                OnPropertyChanged("custom_description");
            }
        }
    }

    public bool ShouldSerializecustom_description()
    {
        return __pbn__custom_description != null;
    }

    public void Resetcustom_description()
    {
        __pbn__custom_description = null;
    }

    [ProtoMember(23)]
    public LocalizedString header
    {
        get
        {
            return __pbn__header;
        }
        set
        {
            if (!object.Equals(__pbn__header, value))
            {
                __pbn__header = value;
                IsChanged = true;
                OnPropertyChanged("header");
            }
        }
    }

    [ProtoMember(24)]
    public LocalizedString subtext
    {
        get
        {
            return __pbn__subtext;
        }
        set
        {
            if (!object.Equals(__pbn__subtext, value))
            {
                __pbn__subtext = value;
                IsChanged = true;
                OnPropertyChanged("subtext");
            }
        }
    }

    [ProtoMember(25)]
    public LocalizedString crafted_by_text
    {
        get
        {
            return __pbn__crafted_by_text;
        }
        set
        {
            if (!object.Equals(__pbn__crafted_by_text, value))
            {
                __pbn__crafted_by_text = value;
                IsChanged = true;
                OnPropertyChanged("crafted_by_text");
            }
        }
    }

    [ProtoMember(26)]
    public LocalizedString stolen_from_text
    {
        get
        {
            return __pbn__stolen_from_text;
        }
        set
        {
            if (!object.Equals(__pbn__stolen_from_text, value))
            {
                __pbn__stolen_from_text = value;
                IsChanged = true;
                OnPropertyChanged("stolen_from_text");
            }
        }
    }

    [ProtoMember(27)]
    public LocalizedString rarity_text
    {
        get
        {
            return __pbn__rarity_text;
        }
        set
        {
            if (!object.Equals(__pbn__rarity_text, value))
            {
                __pbn__rarity_text = value;
                IsChanged = true;
                OnPropertyChanged("rarity_text");
            }
        }
    }

    [ProtoMember(28)]
    public LocalizedString simoleon_text
    {
        get
        {
            return __pbn__simoleon_text;
        }
        set
        {
            if (!object.Equals(__pbn__simoleon_text, value))
            {
                __pbn__simoleon_text = value;
                IsChanged = true;
                OnPropertyChanged("simoleon_text");
            }
        }
    }

    [ProtoMember(29)]
    public LocalizedString relic_description
    {
        get
        {
            return __pbn__relic_description;
        }
        set
        {
            if (!object.Equals(__pbn__relic_description, value))
            {
                __pbn__relic_description = value;
                IsChanged = true;
                OnPropertyChanged("relic_description");
            }
        }
    }

    [ProtoMember(30)]
    public float evolution_progress
    {
        get
        {
            return __pbn__evolution_progress.GetValueOrDefault();
        }
        set
        {
            // Plain float != compare. NaN is unequal to everything, itself included, so assigning
            // NaN stores it and notifies on every assignment, even a repeated one. -0.0 and 0.0
            // compare equal, so switching between them is ignored.
            if (evolution_progress != value)
            {
                __pbn__evolution_progress = value;
                IsChanged = true;
                OnPropertyChanged("evolution_progress");
            }
        }
    }

    public bool ShouldSerializeevolution_progress()
    {
        return __pbn__evolution_progress.HasValue;
    }

    public void Resetevolution_progress()
    {
        __pbn__evolution_progress = null;
    }

    [ProtoMember(31)]
    public LocalizedString season_text
    {
        get
        {
            return __pbn__season_text;
        }
        set
        {
            if (!object.Equals(__pbn__season_text, value))
            {
                __pbn__season_text = value;
                IsChanged = true;
                OnPropertyChanged("season_text");
            }
        }
    }

    [ProtoMember(32)]
    public LocalizedString spoiled_time_text
    {
        get
        {
            return __pbn__spoiled_time_text;
        }
        set
        {
            if (!object.Equals(__pbn__spoiled_time_text, value))
            {
                __pbn__spoiled_time_text = value;
                IsChanged = true;
                OnPropertyChanged("spoiled_time_text");
            }
        }
    }

    /// <summary>
    /// Unlike crafter_sim_id, this ulong uses the default varint encoding, so small values take
    /// fewer than 8 bytes.
    /// </summary>
    [ProtoMember(33)]
    public ulong rel_override_id
    {
        get
        {
            return __pbn__rel_override_id.GetValueOrDefault();
        }
        set
        {
            if (rel_override_id != value)
            {
                __pbn__rel_override_id = value;
                IsChanged = true;
                OnPropertyChanged("rel_override_id");
            }
        }
    }

    public bool ShouldSerializerel_override_id()
    {
        return __pbn__rel_override_id.HasValue;
    }

    public void Resetrel_override_id()
    {
        __pbn__rel_override_id = null;
    }

    /// <summary>
    /// Each IconInfo is written as a nested message under tag 34, in list order.
    /// </summary>
    [ProtoMember(34)]
    public List<IconInfo> icon_infos { get; } = new List<IconInfo>();

    [ProtoMember(35)]
    public LocalizedString simoleon_custom_text
    {
        get
        {
            return __pbn__simoleon_custom_text;
        }
        set
        {
            if (!object.Equals(__pbn__simoleon_custom_text, value))
            {
                __pbn__simoleon_custom_text = value;
                IsChanged = true;
                OnPropertyChanged("simoleon_custom_text");
            }
        }
    }

    [ProtoMember(36)]
    public uint creature_type
    {
        get
        {
            return __pbn__creature_type.GetValueOrDefault();
        }
        set
        {
            // Follows the same getter-based compare as the other optional numbers: setting 0 while
            // unset leaves tag 36 absent.
            if (creature_type != value)
            {
                __pbn__creature_type = value;
                IsChanged = true;
                OnPropertyChanged("creature_type");
            }
        }
    }

    public bool ShouldSerializecreature_type()
    {
        return __pbn__creature_type.HasValue;
    }

    public void Resetcreature_type()
    {
        __pbn__creature_type = null;
    }

    [ProtoMember(37)]
    public LocalizedString header_subtext
    {
        get
        {
            return __pbn__header_subtext;
        }
        set
        {
            if (!object.Equals(__pbn__header_subtext, value))
            {
                __pbn__header_subtext = value;
                IsChanged = true;
                OnPropertyChanged("header_subtext");
            }
        }
    }

    [ProtoMember(38)]
    public LocalizedString header_status
    {
        get
        {
            return __pbn__header_status;
        }
        set
        {
            if (!object.Equals(__pbn__header_status, value))
            {
                __pbn__header_status = value;
                IsChanged = true;
                OnPropertyChanged("header_status");
            }
        }
    }

    [ProtoMember(39)]
    public uint mark_up_value
    {
        get
        {
            return __pbn__mark_up_value.GetValueOrDefault();
        }
        set
        {
            // Setting 0 while unset is ignored, so ShouldSerializemark_up_value stays false and
            // tag 39 is not written.
            if (mark_up_value != value)
            {
                __pbn__mark_up_value = value;
                IsChanged = true;
                OnPropertyChanged("mark_up_value");
            }
        }
    }

    public bool ShouldSerializemark_up_value()
    {
        return __pbn__mark_up_value.HasValue;
    }

    public void Resetmark_up_value()
    {
        __pbn__mark_up_value = null;
    }

    /// <summary>
    /// Each ObjectTimer raises notifications on its own instance. Nothing in this class forwards a
    /// timer's IsChanged to this object.
    /// </summary>
    [ProtoMember(40)]
    public List<ObjectTimer> object_timers { get; } = new List<ObjectTimer>();

    /// <summary>
    /// This is the highest tag, 41. A new field needs a number not already used here, because
    /// reusing a number would make existing data decode into the wrong field.
    /// </summary>
    [ProtoMember(41)]
    public LocalizedString footer_text
    {
        get
        {
            return __pbn__footer_text;
        }
        set
        {
            if (!object.Equals(__pbn__footer_text, value))
            {
                __pbn__footer_text = value;
                IsChanged = true;
                OnPropertyChanged("footer_text");
            }
        }
    }

    /// <summary>
    /// Gives protobuf-net access to the store for undeclared fields. With createIfMissing false it
    /// returns the current store, which is null until something has been kept.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
