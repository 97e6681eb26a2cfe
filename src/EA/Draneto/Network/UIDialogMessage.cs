/*
 * Protobuf-net contract for a dialog description that also serves as a change-tracking view model.
 * The required fields dialog_id, text and dialog_type are always written. Optional scalars sit in
 * nullable backing fields so that an unset value can be told apart from zero, and protobuf-net
 * calls the ShouldSerialize methods to skip unset ones. Each setter returns early on an equal
 * value; otherwise it stores the value, sets IsChanged and raises OnPropertyChanged. Repeated
 * fields are get-only lists filled in place. Fields the contract does not declare are kept in the
 * extension object.
 */
using EA.Draneto.Network;
using ProtoBuf;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiDialogMessage : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Created on demand through GetExtensionObject. It holds wire fields whose tag numbers no
        /// member here declares, so serialising the message again writes them back.
        /// </summary>
        private IExtension __pbn__extensionData;

        private ulong __pbn__dialog_id;
        private LocalizedString __pbn__text;
        /// <summary>
        /// Nullable backing fields, here and below, record presence. Null means the field was never
        /// stored or was reset, and the matching ShouldSerialize method then returns false.
        /// </summary>
        private float? __pbn__timeout_duration;
        private ulong? __pbn__owner_id;
        private ulong? __pbn__target_id;
        private UiDialogPicker __pbn__picker_data;
        /// <summary>
        /// Starts as DEFAULT (1), so a new message already holds a valid dialog_type. The Type enum
        /// has no member with value 0.
        /// </summary>
        private Type __pbn__dialog_type = Type.DEFAULT;
        private LocalizedString __pbn__title;
        private uint? __pbn__dialog_options;
        private ResourceKey __pbn__icon;
        private IconInfo __pbn__icon_info;
        private IconInfo __pbn__secondary_icon_info;
        private ulong? __pbn__timestamp;
        private LocalizedString __pbn__lot_title;
        private IconInfo __pbn__venue_icon;
        private uint? __pbn__dialog_style;
        private ulong? __pbn__override_sim_icon_id;
        private UiDialogMultiPicker __pbn__multi_picker_data;
        private uint? __pbn__dialog_bg_style;
        private bool? __pbn__is_special_dialog;
        private UiDialogInfoInColumns __pbn__info_in_columns_data;
        private bool? __pbn__anonymous_target_sim;
        private string __pbn__background_audio_event;
        private ResourceKey __pbn__background_image;
        private uint? __pbn__footer_type;
        private LocalizedString __pbn__subtitle;

        /// <summary>
        /// The field is passed by ref so protobuf-net can create the extension object when
        /// createIfMissing is true and keep it here. With false and no object yet, the result is
        /// null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public ulong dialog_id
        {
            get => __pbn__dialog_id;
            set
            {
                // Value-type members compare with ==. A repeat assignment leaves IsChanged
                // untouched and raises no event.
                if (__pbn__dialog_id == value)
                { return; }

                __pbn__dialog_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(dialog_id));
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public LocalizedString text
        {
            get => __pbn__text;
            set
            {
                // Reference members compare with Equals, so assigning a value equal to the current
                // one causes no notification.
                if (Equals(__pbn__text, value))
                { return; }

                __pbn__text = value;
                IsChanged = true;
                OnPropertyChanged(nameof(text));
            }
        }

        [ProtoMember(4)]
        public float timeout_duration
        {
            // Reads 0 when unset. Only ShouldSerializetimeout_duration tells an unset field from
            // an explicit 0.
            get => __pbn__timeout_duration.GetValueOrDefault();
            set
            {
                // The check reads through the getter, so assigning 0 to an unset field returns
                // here. The backing field stays null and tag 4 is still not written. NaN never
                // equals itself, so assigning NaN always counts as a change.
                if (timeout_duration == value)
                { return; }

                __pbn__timeout_duration = value;
                IsChanged = true;
                OnPropertyChanged(nameof(timeout_duration));
            }
        }

        /// <summary>
        /// protobuf-net finds this method by naming convention and writes tag 4 only when it
        /// returns true, that is, once the setter has stored a value.
        /// </summary>
        public bool ShouldSerializetimeout_duration() => __pbn__timeout_duration != null;

        /// <summary>
        /// Clears presence on the backing field directly and skips the setter, so IsChanged is not
        /// set and no PropertyChanged event is raised.
        /// </summary>
        public void Resettimeout_duration() => __pbn__timeout_duration = null;

        [ProtoMember(5)]
        public ulong owner_id
        {
            get => __pbn__owner_id.GetValueOrDefault();
            set
            {
                // As with timeout_duration, assigning 0 while unset leaves owner_id absent.
                // Setting 5 and then 0 stores 0 and writes it.
                if (owner_id == value)
                { return; }

                __pbn__owner_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(owner_id));
            }
        }

        public bool ShouldSerializeowner_id() => __pbn__owner_id != null;

        public void Resetowner_id() => __pbn__owner_id = null;

        [ProtoMember(6)]
        public ulong target_id
        {
            get => __pbn__target_id.GetValueOrDefault();
            set
            {
                if (target_id == value)
                { return; }

                __pbn__target_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(target_id));
            }
        }

        public bool ShouldSerializetarget_id() => __pbn__target_id != null;

        public void Resettarget_id() => __pbn__target_id = null;

        [ProtoMember(7)]
        public UiDialogPicker picker_data
        {
            get => __pbn__picker_data;
            set
            {
                if (Equals(__pbn__picker_data, value))
                { return; }

                __pbn__picker_data = value;
                IsChanged = true;
                OnPropertyChanged(nameof(picker_data));
            }
        }

        /// <summary>
        /// The numeric values are what goes on the wire. Renumbering a member would change the
        /// meaning of existing data.
        /// </summary>
        [ProtoContract]
        public enum Type
        {
            DEFAULT = 1,
            OBJECT_PICKER = 2,
            NOTIFICATION = 3,
            OK_CANCEL_ICONS = 4,
            INFO_SETTING = 5,
            ICONS_LABELS = 6,
            MULTI_PICKER = 7,
            INFO_IN_COLUMNS = 8,
            CUSTOMIZE_OBJECT_MULTI_PICKER = 9,
            REVEAL_SEQUENCE = 10,
            CRAFTING_JEWELRY = 11,
        }

        /// <summary>
        /// Required, so even the DEFAULT value 1 is written on every serialisation.
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public Type dialog_type
        {
            get => __pbn__dialog_type;
            set
            {
                if (__pbn__dialog_type == value)
                { return; }

                __pbn__dialog_type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(dialog_type));
            }
        }

        /// <summary>
        /// Tag 2, though declared after tag 8. protobuf-net matches members by tag number, not by
        /// declaration order. The list is get-only, so deserialisation appends to it, and adding,
        /// removing or editing items never sets IsChanged or raises PropertyChanged here.
        /// </summary>
        [ProtoMember(2)]
        public List<UiDialogChoiceMessage> choices { get; } = new List<UiDialogChoiceMessage>();

        /// <summary>
        /// Like every list in this class, it starts empty and is never null.
        /// </summary>
        [ProtoMember(9)]
        public List<UiDialogTextInputMessage> text_input { get; } = new List<UiDialogTextInputMessage>();

        [ProtoMember(10)]
        public LocalizedString title
        {
            get => __pbn__title;
            set
            {
                if (Equals(__pbn__title, value))
                { return; }

                __pbn__title = value;
                IsChanged = true;
                OnPropertyChanged(nameof(title));
            }
        }

        [ProtoMember(11)]
        public uint dialog_options
        {
            get => __pbn__dialog_options.GetValueOrDefault();
            set
            {
                if (dialog_options == value)
                { return; }

                __pbn__dialog_options = value;
                IsChanged = true;
                OnPropertyChanged(nameof(dialog_options));
            }
        }

        public bool ShouldSerializedialog_options() => __pbn__dialog_options != null;

        public void Resetdialog_options() => __pbn__dialog_options = null;

        [ProtoMember(12)]
        public ResourceKey icon
        {
            get => __pbn__icon;
            set
            {
                if (Equals(__pbn__icon, value))
                { return; }

                __pbn__icon = value;
                IsChanged = true;
                OnPropertyChanged(nameof(icon));
            }
        }

        [ProtoMember(13)]
        public IconInfo icon_info
        {
            get => __pbn__icon_info;
            set
            {
                if (Equals(__pbn__icon_info, value))
                { return; }

                __pbn__icon_info = value;
                IsChanged = true;
                OnPropertyChanged(nameof(icon_info));
            }
        }

        [ProtoMember(14)]
        public IconInfo secondary_icon_info
        {
            get => __pbn__secondary_icon_info;
            set
            {
                if (Equals(__pbn__secondary_icon_info, value))
                { return; }

                __pbn__secondary_icon_info = value;
                IsChanged = true;
                OnPropertyChanged(nameof(secondary_icon_info));
            }
        }

        /// <summary>
        /// Reads 0 when absent. Check ShouldSerializetimestamp to tell a missing timestamp from 0.
        /// </summary>
        [ProtoMember(15)]
        public ulong timestamp
        {
            get => __pbn__timestamp.GetValueOrDefault();
            set
            {
                if (timestamp == value)
                { return; }

                __pbn__timestamp = value;
                IsChanged = true;
                OnPropertyChanged(nameof(timestamp));
            }
        }

        public bool ShouldSerializetimestamp() => __pbn__timestamp != null;

        public void Resettimestamp() => __pbn__timestamp = null;

        [ProtoMember(16)]
        public LocalizedString lot_title
        {
            get => __pbn__lot_title;
            set
            {
                if (Equals(__pbn__lot_title, value))
                { return; }

                __pbn__lot_title = value;
                IsChanged = true;
                OnPropertyChanged(nameof(lot_title));
            }
        }

        [ProtoMember(17)]
        public IconInfo venue_icon
        {
            get => __pbn__venue_icon;
            set
            {
                if (Equals(__pbn__venue_icon, value))
                { return; }

                __pbn__venue_icon = value;
                IsChanged = true;
                OnPropertyChanged(nameof(venue_icon));
            }
        }

        /// <summary>
        /// A repeated IconInfo list, separate from the single icon_info at tag 13. Both can be
        /// present at once.
        /// </summary>
        [ProtoMember(18)]
        public List<IconInfo> icon_infos { get; } = new List<IconInfo>();

        /// <summary>
        /// Stored as a uint rather than as DialogStyle, so values outside the enum are kept
        /// unchanged and callers cast. For example, (DialogStyle)4 is LARGE_ICON. An unset field
        /// reads 0, which is DEFAULT_STYLE.
        /// </summary>
        [ProtoMember(19)]
        public uint dialog_style
        {
            get => __pbn__dialog_style.GetValueOrDefault();
            set
            {
                if (dialog_style == value)
                { return; }

                __pbn__dialog_style = value;
                IsChanged = true;
                OnPropertyChanged(nameof(dialog_style));
            }
        }

        public bool ShouldSerializedialog_style() => __pbn__dialog_style != null;

        public void Resetdialog_style() => __pbn__dialog_style = null;

        [ProtoMember(20)]
        public ulong override_sim_icon_id
        {
            get => __pbn__override_sim_icon_id.GetValueOrDefault();
            set
            {
                if (override_sim_icon_id == value)
                { return; }

                __pbn__override_sim_icon_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(override_sim_icon_id));
            }
        }

        public bool ShouldSerializeoverride_sim_icon_id() => __pbn__override_sim_icon_id != null;

        public void Resetoverride_sim_icon_id() => __pbn__override_sim_icon_id = null;

        [ProtoMember(21)]
        public UiDialogMultiPicker multi_picker_data
        {
            get => __pbn__multi_picker_data;
            set
            {
                if (Equals(__pbn__multi_picker_data, value))
                { return; }

                __pbn__multi_picker_data = value;
                IsChanged = true;
                OnPropertyChanged(nameof(multi_picker_data));
            }
        }

        /// <summary>
        /// Names for dialog_style values. No property has this type, so no conversion happens
        /// automatically.
        /// </summary>
        [ProtoContract]
        public enum DialogStyle
        {
            DEFAULT_STYLE = 0,
            CHANCE_CARDS = 1,
            CELEBRATION = 2,
            VET_CHECK_IN = 3,
            LARGE_ICON = 4,
            TRAIT_REASSIGNMENT = 5,
            LIFESTYLE_BRAND = 6,
            LARGE_ICON_TEXT_HORIZONTAL = 7,
            LIFESTYLE_TRAITS = 8,
            LARGE_ICON_WIDE = 9,
            NPC_DISPLAY = 10,
            GUIDANCE_WARNING = 11,
            ICON_SWAP = 12,
            DYNAMIC_SIGN = 13,
            JEWELRY_CRAFTING = 14,
            GEMSTONE_CUTTING = 15,
        }

        /// <summary>
        /// Names for dialog_bg_style values, likewise not used as a property type. Value 0,
        /// BG_DEFAULT_STYLE, is what an unset dialog_bg_style reads.
        /// </summary>
        [ProtoContract]
        public enum DialogBGStyle
        {
            BG_DEFAULT_STYLE = 0,
            BG_CHANCE_CARDS = 1,
            BG_CELEBRATION = 2,
            BG_LIFESTYLE_BRAND = 3,
            BG_STYLE_CELEBRATION_LARGE = 4,
            BG_UNIVERSITY = 5,
            BG_DROIDS = 6,
            BG_VENDORS = 7,
            BG_CHANCE_CARDS_HAUNTED = 8,
            BG_MUSIC_FESTIVAL = 9,
            BG_DYNAMIC_IMAGE = 10,
            BG_MANI_PEDI = 11,
            BG_CAKE_TOPPER = 12,
            BG_TRENDI = 13,
            BG_GUIDANCE = 14,
            BG_FOOD_RECIPE_PICKER_ONLY = 15,
        }

        /// <summary>
        /// For example, assigning (uint)DialogBGStyle.BG_GUIDANCE stores 14 and makes tag 22
        /// present for serialisation.
        /// </summary>
        [ProtoMember(22)]
        public uint dialog_bg_style
        {
            get => __pbn__dialog_bg_style.GetValueOrDefault();
            set
            {
                if (dialog_bg_style == value)
                { return; }

                __pbn__dialog_bg_style = value;
                IsChanged = true;
                OnPropertyChanged(nameof(dialog_bg_style));
            }
        }

        public bool ShouldSerializedialog_bg_style() => __pbn__dialog_bg_style != null;

        public void Resetdialog_bg_style() => __pbn__dialog_bg_style = null;

        [ProtoMember(23)]
        public bool is_special_dialog
        {
            get => __pbn__is_special_dialog.GetValueOrDefault();
            set
            {
                // Unset reads false, and assigning false while unset returns here, so tag 23 stays
                // absent. Only a stored true, or a false stored after a true, is written.
                if (is_special_dialog == value)
                { return; }

                __pbn__is_special_dialog = value;
                IsChanged = true;
                OnPropertyChanged(nameof(is_special_dialog));
            }
        }

        public bool ShouldSerializeis_special_dialog() => __pbn__is_special_dialog != null;

        public void Resetis_special_dialog() => __pbn__is_special_dialog = null;

        /// <summary>
        /// Reference members like this have no ShouldSerialize method. A null value is simply not
        /// written.
        /// </summary>
        [ProtoMember(24)]
        public UiDialogInfoInColumns info_in_columns_data
        {
            get => __pbn__info_in_columns_data;
            set
            {
                if (Equals(__pbn__info_in_columns_data, value))
                { return; }

                __pbn__info_in_columns_data = value;
                IsChanged = true;
                OnPropertyChanged(nameof(info_in_columns_data));
            }
        }

        [ProtoMember(25)]
        public List<LocalizedString> additional_texts { get; } = new List<LocalizedString>();

        [ProtoMember(26)]
        public bool anonymous_target_sim
        {
            get => __pbn__anonymous_target_sim.GetValueOrDefault();
            set
            {
                if (anonymous_target_sim == value)
                { return; }

                __pbn__anonymous_target_sim = value;
                IsChanged = true;
                OnPropertyChanged(nameof(anonymous_target_sim));
            }
        }

        public bool ShouldSerializeanonymous_target_sim() => __pbn__anonymous_target_sim != null;

        public void Resetanonymous_target_sim() => __pbn__anonymous_target_sim = null;

        [DefaultValue("")]
        [ProtoMember(27)]
        public string background_audio_event
        {
            // The getter turns null into "", so readers never see null.
            get => __pbn__background_audio_event ?? "";
            set
            {
                // This compares the raw field, not the getter, so it behaves unlike the numeric
                // members: assigning "" to an unset field stores it, because null and "" differ,
                // and ShouldSerializebackground_audio_event becomes true. The comparison is
                // ordinal and case-sensitive, so "Audio" to "audio" counts as a change. Assigning
                // null clears presence and still notifies.
                if (string.Equals(__pbn__background_audio_event, value, StringComparison.Ordinal))
                { return; }

                __pbn__background_audio_event = value;
                IsChanged = true;
                OnPropertyChanged(nameof(background_audio_event));
            }
        }

        public bool ShouldSerializebackground_audio_event() => __pbn__background_audio_event != null;

        public void Resetbackground_audio_event() => __pbn__background_audio_event = null;

        [ProtoMember(28)]
        public ResourceKey background_image
        {
            get => __pbn__background_image;
            set
            {
                if (Equals(__pbn__background_image, value))
                { return; }

                __pbn__background_image = value;
                IsChanged = true;
                OnPropertyChanged(nameof(background_image));
            }
        }

        [ProtoMember(29)]
        public uint footer_type
        {
            get => __pbn__footer_type.GetValueOrDefault();
            set
            {
                // Same optional-uint pattern as dialog_style. No enum in this class names its
                // values.
                if (footer_type == value)
                { return; }

                __pbn__footer_type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(footer_type));
            }
        }

        public bool ShouldSerializefooter_type() => __pbn__footer_type != null;

        public void Resetfooter_type() => __pbn__footer_type = null;

        /// <summary>
        /// Optional reference member; null means it is not sent.
        /// </summary>
        [ProtoMember(30)]
        public LocalizedString subtitle
        {
            get => __pbn__subtitle;
            set
            {
                if (Equals(__pbn__subtitle, value))
                { return; }

                __pbn__subtitle = value;
                IsChanged = true;
                OnPropertyChanged(nameof(subtitle));
            }
        }
    }
}
