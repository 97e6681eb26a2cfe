/*
 * Defines protobuf-net message contracts for a dialog choice and the argument payloads it can
 * carry, where each message is also a view model that records edits. Every property setter
 * compares the incoming value with the current one and returns early when they match; otherwise it
 * stores the value, sets IsChanged and raises a change notification named after the wire field.
 * Optional scalars and strings keep a nullable backing field, so the getter can return a default
 * while the ShouldSerialize method tells the serializer whether the field was ever set. The Reset
 * method returns a field to unset. Each class also keeps an extension object so that fields it
 * does not recognise are preserved.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Top-level message for one dialog choice: a required id, display texts, a ui_request
    /// selector, and nested argument messages whose meaning depends on that selector.
    /// </summary>
    [ProtoContract()]
    public class UiDialogChoiceMessage : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds unrecognised wire fields for protobuf-net. It stays null until the library asks
        /// for it with createIfMissing set to true.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// IsRequired makes protobuf-net write field 1 even when choice_id is 0. A plain uint
        /// backing field gives this property no unset state and no ShouldSerialize method.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public uint choice_id
        {
            get { return this.choice_id__field; }
            set
            {
                // The early return keeps IsChanged and listeners quiet when the same id is
                // assigned twice. Setting 5 and then 5 again raises one notification, not two.
                if (choice_id__field == value)
                    return;
                this.choice_id__field = value;
                IsChanged = true;
                this.OnPropertyChanged("choice_id");
            }
        }

        [ProtoMember(2)]
        public LocalizedString text
        {
            get { return this.text__field; }
            set
            {
                // object.Equals handles null on either side. Whether two distinct LocalizedString
                // instances count as equal depends on that type's Equals, so assigning an equal
                // copy may or may not mark the message changed.
                if (object.Equals(text__field, value))
                    return;
                this.text__field = value;
                IsChanged = true;
                this.OnPropertyChanged("text");
            }
        }

        /// <summary>
        /// Unlike the optional fields below, this field is not nullable, so it starts at 0.
        /// </summary>
        private uint choice_id__field;
        private LocalizedString text__field;

        /// <summary>
        /// The numeric values are the wire values of field 3. NO_REQUEST is 0 and serves as the
        /// default whenever the field is unset.
        /// </summary>
        [ProtoContract()]
        public enum UiDialogChoiceUiRequest
        {
            NO_REQUEST = 0,
            SHOW_LESSONS = 1,
            SHOW_ACHIEVEMENTS = 2,
            SHOW_GALLERY_ITEM = 3,
            SHOW_FAMILY_INVENTORY = 4,
            SHOW_SKILL_PANEL = 5,
            SHOW_SUMMARY_PANEL = 6,
            SHOW_ASPIRATION_PANEL = 7,
            SHOW_ASPIRATION_UI = 8,
            SHOW_EVENT_UI = 9,
            SHOW_CAREER_PANEL = 10,
            SHOW_RELATIONSHIP_PANEL = 11,
            SHOW_SIM_INVENTORY = 12,
            SHOW_REWARD_STORE = 13,
            SHOW_MOTIVE_PANEL = 14,
            SHOW_STATS = 15,
            SHOW_COLLECTIBLES = 16,
            SHOW_CAREER_UI = 17,
            TRANSITION_TO_NEIGHBORHOOD_SAVE = 18,
            TRANSITION_TO_MAIN_MENU_NO_SAVE = 19,
            SHOW_SHARE_PLAYER_PROFILE = 20,
            SHOW_ASPIRATION_SELECTOR = 21,
            SHOW_SHARE_MY_LIBRARY = 22,
            SHOW_NOTEBOOK = 23,
            SEND_COMMAND = 24,
            CAREER_GO_TO_WORK = 25,
            CAREER_WORK_FROM_HOME = 26,
            CAREER_TAKE_PTO = 27,
            CAREER_CALL_IN_SICK = 28,
            SHOW_OCCULT_POWERS_PANEL = 29,
            SHOW_FAME_PERKS_PANEL = 30,
            SHOW_FACTION_REP_PANEL = 31,
            SEND_UI_MESSAGE = 32,
            PIVOTAL_MOMENT_ASK_LATER = 33,
        } 


        /// <summary>
        /// DefaultValue tells protobuf-net that NO_REQUEST is the implicit value when field 3 is
        /// absent. It matches what the getter returns for an unset field.
        /// </summary>
        [ProtoMember(3)]
        [DefaultValue(UiDialogChoiceUiRequest.NO_REQUEST)]
        public UiDialogChoiceMessage.UiDialogChoiceUiRequest ui_request
        {
            // An unset field and an explicit NO_REQUEST both read as NO_REQUEST here. Only
            // ShouldSerializeui_request can tell them apart.
            get { return this.ui_request__field ?? UiDialogChoiceMessage.UiDialogChoiceUiRequest.NO_REQUEST; }
            set
            {
                // This compares against the getter, not the backing field. With the field unset,
                // assigning NO_REQUEST matches the getter's default and returns early, so the
                // field stays null and is not written.
                if (ui_request == value)
                    return;
                this.ui_request__field = value;
                IsChanged = true;
                this.OnPropertyChanged("ui_request");
            }
        }

        /// <summary>
        /// protobuf-net calls this to decide whether to emit field 3. It is true only after a value
        /// different from the current getter result has been stored.
        /// </summary>
        public bool ShouldSerializeui_request() => this.ui_request__field != null;
        /// <summary>
        /// Clearing back to null neither sets IsChanged nor raises a notification, so bound views
        /// are not told about the reset.
        /// </summary>
        public void Resetui_request() => this.ui_request__field = new UiDialogChoiceMessage.UiDialogChoiceUiRequest?();

        /// <summary>
        /// Nullable so that "never set" is distinct from any enum value, including NO_REQUEST.
        /// </summary>
        private UiDialogChoiceMessage.UiDialogChoiceUiRequest? ui_request__field;

        /// <summary>
        /// Nested message. A null reference means the field is absent, and protobuf-net writes
        /// nothing for it, so no ShouldSerialize method is needed.
        /// </summary>
        [ProtoMember(4)]
        public UiExchangeArgs exchange_args
        {
            get { return this.exchange_args__field; }
            set
            {
                if (object.Equals(exchange_args__field, value))
                    return;
                this.exchange_args__field = value;
                IsChanged = true;
                this.OnPropertyChanged("exchange_args");
            }
        }

        /// <summary>
        /// Defaults to null, so exchange arguments are absent until assigned or read from the wire.
        /// </summary>
        private UiExchangeArgs exchange_args__field;

        /// <summary>
        /// Nested tutorial arguments, absent while null. Equality follows UiTutorialArgs.Equals, as
        /// with the other message-typed fields.
        /// </summary>
        [ProtoMember(5)]
        public UiTutorialArgs tutorial_args
        {
            get { return this.tutorial_args__field; }
            set
            {
                if (object.Equals(tutorial_args__field, value))
                    return;
                this.tutorial_args__field = value;
                IsChanged = true;
                this.OnPropertyChanged("tutorial_args");
            }
        }

        private UiTutorialArgs tutorial_args__field;

        /// <summary>
        /// Command name plus remote arguments, stored as a nested message on field 6.
        /// </summary>
        [ProtoMember(6)]
        public UiCommandArgs command_with_args
        {
            get { return this.command_with_args__field; }
            set
            {
                if (object.Equals(command_with_args__field, value))
                    return;
                this.command_with_args__field = value;
                IsChanged = true;
                this.OnPropertyChanged("command_with_args");
            }
        }

        private UiCommandArgs command_with_args__field;

        /// <summary>
        /// Secondary text for the choice. The same null-means-absent rule applies.
        /// </summary>
        [ProtoMember(7)]
        public LocalizedString subtext
        {
            get { return this.subtext__field; }
            set
            {
                if (object.Equals(subtext__field, value))
                    return;
                this.subtext__field = value;
                IsChanged = true;
                this.OnPropertyChanged("subtext");
            }
        }

        private LocalizedString subtext__field;

        /// <summary>
        /// Text kept separately from text, presumably for a disabled state; the code itself does
        /// not decide when it is shown.
        /// </summary>
        [ProtoMember(8)]
        public LocalizedString disabled_text
        {
            get { return this.disabled_text__field; }
            set
            {
                if (object.Equals(disabled_text__field, value))
                    return;
                this.disabled_text__field = value;
                IsChanged = true;
                this.OnPropertyChanged("disabled_text");
            }
        }

        private LocalizedString disabled_text__field;

        /// <summary>
        /// Same optional-string pattern as the other strings, written with fully qualified
        /// attribute names. The semantics are unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9)]
        [global::System.ComponentModel.DefaultValue("")]
        public string audio_event_name
        {
            // Reads return "" rather than null, so callers never need a null check even when the
            // field is unset.
            get { return this.audio_event_name__field ?? ""; }
            set
            {
                // This compares the raw backing field, not the getter. With the field null,
                // assigning "" is not equal, so it stores "", sets IsChanged, and makes
                // ShouldSerializeaudio_event_name return true. The enum and number properties
                // behave differently because they compare through their getters.
                if (string.Equals(audio_event_name__field, value, StringComparison.Ordinal))
                    return;
                this.audio_event_name__field = value;
                IsChanged = true;
                this.OnPropertyChanged("audio_event_name");
            }
        }

        /// <summary>
        /// True as soon as any string, including "", has been stored. The field is then written
        /// even though it reads the same as unset.
        /// </summary>
        public bool ShouldSerializeaudio_event_name() => this.audio_event_name__field != null;
        /// <summary>
        /// Nulls the field without raising a notification. The getter goes back to returning "".
        /// </summary>
        public void Resetaudio_event_name() => this.audio_event_name__field = null;
        private string audio_event_name__field;

        /// <summary>
        /// Payload describing a message or service call, carried as field 10.
        /// </summary>
        [ProtoMember(10)]
        public UiSendMessageArgs ui_message_args
        {
            get { return this.ui_message_args__field; }
            set
            {
                if (object.Equals(ui_message_args__field, value))
                    return;
                this.ui_message_args__field = value;
                IsChanged = true;
                this.OnPropertyChanged("ui_message_args");
            }
        }

        private UiSendMessageArgs ui_message_args__field;

        /// <summary>
        /// Tooltip text, absent while null.
        /// </summary>
        [ProtoMember(11)]
        public LocalizedString tooltip_text
        {
            get { return this.tooltip_text__field; }
            set
            {
                if (object.Equals(tooltip_text__field, value))
                    return;
                this.tooltip_text__field = value;
                IsChanged = true;
                this.OnPropertyChanged("tooltip_text");
            }
        }

        private LocalizedString tooltip_text__field;

        /// <summary>
        /// Icon for the choice's button. As with the other message fields, a null reference means
        /// it is not sent.
        /// </summary>
        [ProtoMember(12)]
        public IconInfo button_icon
        {
            get { return this.button_icon__field; }
            set
            {
                if (object.Equals(button_icon__field, value))
                    return;
                this.button_icon__field = value;
                IsChanged = true;
                this.OnPropertyChanged("button_icon");
            }
        }

        /// <summary>
        /// Last backing field of the message; no field here is initialised, so every reference
        /// starts null.
        /// </summary>
        private IconInfo button_icon__field;
    }

    /// <summary>
    /// Arguments for an exchange item. Every field is optional, so each scalar has a nullable
    /// backing field and its own ShouldSerialize and Reset pair.
    /// </summary>
    [ProtoContract()]
    public class UiExchangeArgs : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Keeps unrecognised fields for this message, as in UiDialogChoiceMessage.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong item_id
        {
            // An unset id reads as 0.
            get { return this.item_id__field ?? 0; }
            set
            {
                // Because this compares through the getter, assigning 0 to an unset item_id
                // returns early and leaves it unset and unsent.
                if (item_id == value)
                    return;
                this.item_id__field = value;
                IsChanged = true;
                this.OnPropertyChanged("item_id");
            }
        }

        public bool ShouldSerializeitem_id() => this.item_id__field != null;
        public void Resetitem_id() => this.item_id__field = new ulong?();
        private ulong? item_id__field;

        /// <summary>
        /// DefaultValue and the getter's fallback both use EXCHANGE_INVALIDTYPE, so the
        /// serializer's notion of the default matches what callers read.
        /// </summary>
        [ProtoMember(2)]
        [DefaultValue(ExchangeItemTypes.EXCHANGE_INVALIDTYPE)]
        public ExchangeItemTypes item_type
        {
            get { return this.item_type__field ?? ExchangeItemTypes.EXCHANGE_INVALIDTYPE; }
            set
            {
                // Assigning EXCHANGE_INVALIDTYPE while the field is unset changes nothing, because
                // the getter already returns that value.
                if (item_type == value)
                    return;
                this.item_type__field = value;
                IsChanged = true;
                this.OnPropertyChanged("item_type");
            }
        }

        public bool ShouldSerializeitem_type() => this.item_type__field != null;
        public void Resetitem_type() => this.item_type__field = new ExchangeItemTypes?();
        private ExchangeItemTypes? item_type__field;

        /// <summary>
        /// An unset flag reads as false. Assigning false to an unset flag is a no-op, while
        /// assigning true stores it and marks it for serialization.
        /// </summary>
        [ProtoMember(3)]
        public bool is_favorite
        {
            get { return this.is_favorite__field ?? false; }
            set
            {
                if (is_favorite == value)
                    return;
                this.is_favorite__field = value;
                IsChanged = true;
                this.OnPropertyChanged("is_favorite");
            }
        }

        public bool ShouldSerializeis_favorite() => this.is_favorite__field != null;
        public void Resetis_favorite() => this.is_favorite__field = new bool?();
        private bool? is_favorite__field;

        /// <summary>
        /// Same nullable-ulong pattern as item_id: unset reads as 0.
        /// </summary>
        [ProtoMember(4)]
        public ulong creator_id
        {
            get { return this.creator_id__field ?? 0; }
            set
            {
                if (creator_id == value)
                    return;
                this.creator_id__field = value;
                IsChanged = true;
                this.OnPropertyChanged("creator_id");
            }
        }

        public bool ShouldSerializecreator_id() => this.creator_id__field != null;
        public void Resetcreator_id() => this.creator_id__field = new ulong?();
        private ulong? creator_id__field;

        /// <summary>
        /// Optional string that reads as "" when unset. As with audio_event_name, assigning "" to
        /// an unset field stores it.
        /// </summary>
        [ProtoMember(5)]
        [DefaultValue("")]
        public string creator_name
        {
            get { return this.creator_name__field ?? ""; }
            set
            {
                if (string.Equals(creator_name__field, value, StringComparison.Ordinal))
                    return;
                this.creator_name__field = value;
                IsChanged = true;
                this.OnPropertyChanged("creator_name");
            }
        }

        public bool ShouldSerializecreator_name() => this.creator_name__field != null;
        public void Resetcreator_name() => this.creator_name__field = null;
        private string creator_name__field;

        /// <summary>
        /// Nested metadata message, absent while null.
        /// </summary>
        [ProtoMember(6)]
        public TrayMetadata item_data
        {
            get { return this.item_data__field; }
            set
            {
                if (object.Equals(item_data__field, value))
                    return;
                this.item_data__field = value;
                IsChanged = true;
                this.OnPropertyChanged("item_data");
            }
        }

        private TrayMetadata item_data__field;

        /// <summary>
        /// For arrays, object.Equals compares references, so assigning a new array with identical
        /// bytes still counts as a change and raises a notification.
        /// </summary>
        [ProtoMember(7)]
        public byte[] feed_id
        {
            get { return this.feed_id__field; }
            set
            {
                if (object.Equals(feed_id__field, value))
                    return;
                this.feed_id__field = value;
                IsChanged = true;
                this.OnPropertyChanged("feed_id");
            }
        }

        /// <summary>
        /// Only null counts as unset. An empty array is still written as a present, zero-length
        /// field.
        /// </summary>
        public bool ShouldSerializefeed_id() => this.feed_id__field != null;
        public void Resetfeed_id() => this.feed_id__field = null;
        private byte[] feed_id__field;

        /// <summary>
        /// The getter and DefaultValue share SFI_ITEM_DOWNLOADED as the implicit value, so
        /// assigning it to an unset field does nothing.
        /// </summary>
        [ProtoMember(8)]
        [DefaultValue(SocialFeedItemType.SFI_ITEM_DOWNLOADED)]
        public SocialFeedItemType feed_type
        {
            get { return this.feed_type__field ?? SocialFeedItemType.SFI_ITEM_DOWNLOADED; }
            set
            {
                if (feed_type == value)
                    return;
                this.feed_type__field = value;
                IsChanged = true;
                this.OnPropertyChanged("feed_type");
            }
        }

        public bool ShouldSerializefeed_type() => this.feed_type__field != null;
        public void Resetfeed_type() => this.feed_type__field = new SocialFeedItemType?();
        private SocialFeedItemType? feed_type__field;

        /// <summary>
        /// Unset reads as 0U. Assigning 0 while unset leaves the field absent.
        /// </summary>
        [ProtoMember(9)]
        public uint quantity
        {
            get { return this.quantity__field ?? 0U; }
            set
            {
                if (quantity == value)
                    return;
                this.quantity__field = value;
                IsChanged = true;
                this.OnPropertyChanged("quantity");
            }
        }

        public bool ShouldSerializequantity() => this.quantity__field != null;
        public void Resetquantity() => this.quantity__field = new uint?();
        private uint? quantity__field;

        /// <summary>
        /// Stored as a raw ulong. Nothing here interprets or converts it, and an unset value reads
        /// as 0.
        /// </summary>
        [ProtoMember(10)]
        public ulong timestamp
        {
            get { return this.timestamp__field ?? 0; }
            set
            {
                if (timestamp == value)
                    return;
                this.timestamp__field = value;
                IsChanged = true;
                this.OnPropertyChanged("timestamp");
            }
        }

        public bool ShouldSerializetimestamp() => this.timestamp__field != null;
        public void Resettimestamp() => this.timestamp__field = new ulong?();
        private ulong? timestamp__field;

        /// <summary>
        /// Optional flag following the same bool? pattern as is_favorite.
        /// </summary>
        [ProtoMember(11)]
        public bool is_maxis_curated
        {
            get { return this.is_maxis_curated__field ?? false; }
            set
            {
                if (is_maxis_curated == value)
                    return;
                this.is_maxis_curated__field = value;
                IsChanged = true;
                this.OnPropertyChanged("is_maxis_curated");
            }
        }

        public bool ShouldSerializeis_maxis_curated() => this.is_maxis_curated__field != null;
        public void Resetis_maxis_curated() => this.is_maxis_curated__field = new bool?();
        private bool? is_maxis_curated__field;
    }

    /// <summary>
    /// Wrapper carrying a single optional tutorial id.
    /// </summary>
    [ProtoContract()]
    public class UiTutorialArgs : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong tutorial_id
        {
            // Unset reads as 0, and assigning 0 while unset is a no-op.
            get { return this.tutorial_id__field ?? 0; }
            set
            {
                if (tutorial_id == value)
                    return;
                this.tutorial_id__field = value;
                IsChanged = true;
                this.OnPropertyChanged("tutorial_id");
            }
        }

        public bool ShouldSerializetutorial_id() => this.tutorial_id__field != null;
        public void Resettutorial_id() => this.tutorial_id__field = new ulong?();
        private ulong? tutorial_id__field;
    }

    /// <summary>
    /// Pairs a command name with a nested RemoteArgs message.
    /// </summary>
    [ProtoContract()]
    public class UiCommandArgs : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        [DefaultValue("")]
        public string command_name
        {
            // Returns "" for an unset name. The setter compares the raw field, so "" and null are
            // treated as different.
            get { return this.command_name__field ?? ""; }
            set
            {
                if (string.Equals(command_name__field, value, StringComparison.Ordinal))
                    return;
                this.command_name__field = value;
                IsChanged = true;
                this.OnPropertyChanged("command_name");
            }
        }

        public bool ShouldSerializecommand_name() => this.command_name__field != null;
        public void Resetcommand_name() => this.command_name__field = null;

        private string command_name__field;

        /// <summary>
        /// Remote arguments for the command. The value is only held here; its contents are not
        /// inspected.
        /// </summary>
        [ProtoMember(2)]
        public RemoteArgs command_remote_args
        {
            get { return this.command_remote_args__field; }
            set
            {
                if (object.Equals(command_remote_args__field, value))
                    return;
                this.command_remote_args__field = value;
                IsChanged = true;
                this.OnPropertyChanged("command_remote_args");
            }
        }

        private RemoteArgs command_remote_args__field;
    }

    /// <summary>
    /// Describes an action, a name and a list of named parameters. Field numbers, not declaration
    /// order, identify the fields on the wire, which is why action is tag 3 although it is declared
    /// first.
    /// </summary>
    [ProtoContract()]
    public class UiSendMessageArgs : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The numeric values are the wire values of field 3. SEND_UI_MESSAGE is 0 and is the
        /// default.
        /// </summary>
        [ProtoContract()]
        public enum Action
        {
            SEND_UI_MESSAGE = 0,
            SEND_GAME_MESSAGE = 1,
            CALL_UI_SERVICE = 2,
            CALL_GAME_SERVICE = 3
        }

        [ProtoMember(3)]
        [DefaultValue(UiSendMessageArgs.Action.SEND_UI_MESSAGE)]
        public UiSendMessageArgs.Action action
        {
            // Unset reads as SEND_UI_MESSAGE, so assigning that value to an unset field returns
            // early and nothing is serialized for it.
            get { return this.action__field ?? UiSendMessageArgs.Action.SEND_UI_MESSAGE; }
            set
            {
                if (action == value)
                    return;
                this.action__field = value;
                IsChanged = true;
                this.OnPropertyChanged("action");
            }
        }

        /// <summary>
        /// True only once a value different from the getter's result has been stored.
        /// </summary>
        public bool ShouldSerializeaction() => action__field != null;
        public void Resetaction() => action__field = new Action?();
        private UiSendMessageArgs.Action? action__field;

        /// <summary>
        /// Optional name with the usual "" fallback. It is distinct from the required
        /// Parameter.name below.
        /// </summary>
        [ProtoMember(1)]
        [DefaultValue("")]
        public string name
        {
            get { return this.name__field ?? ""; }
            set
            {
                if (string.Equals(name__field, value, StringComparison.Ordinal))
                    return;
                this.name__field = value;
                IsChanged = true;
                this.OnPropertyChanged("name");
            }
        }

        public bool ShouldSerializename() => this.name__field != null;
        public void Resetname() => this.name__field = null;
        private string name__field;

        /// <summary>
        /// One named argument of the message, carrying a UiValue.
        /// </summary>
        [ProtoContract()]
        public class Parameter : ViewModelBase, IExtensible
        {
            private IExtension __pbn__extensionData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// Required and with no fallback, so the getter returns null until a name is assigned
            /// or read, unlike the optional strings above.
            /// </summary>
            [ProtoMember(1, IsRequired = true)]
            public string name
            {
                get { return this.name__field; }
                set
                {
                    // Ordinal comparison, so names differing only in case count as different and
                    // trigger a change.
                    if (string.Equals(name__field, value, StringComparison.Ordinal))
                        return;
                    this.name__field = value;
                    IsChanged = true;
                    this.OnPropertyChanged("name");
                }
            }

            private string name__field;

            /// <summary>
            /// The parameter's value as a nested message. Null means no value is sent.
            /// </summary>
            [ProtoMember(2)]
            public UiValue value
            {
                get { return this.value__field; }
                set
                {
                    if (object.Equals(value__field, value))
                        return;
                    this.value__field = value;
                    IsChanged = true;
                    this.OnPropertyChanged("value");
                }
            }

            private UiValue value__field;
        }

        /// <summary>
        /// Read-only list created up front, so it is never null. protobuf-net adds deserialized
        /// items to this existing list. Adding or removing items goes through no setter, so it
        /// neither sets IsChanged nor raises a property notification.
        /// </summary>
        [ProtoMember(2)]
        public List<UiSendMessageArgs.Parameter> parameters { get; } = new List<Parameter>();
    }
}
