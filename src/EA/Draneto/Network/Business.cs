/*
 * Protocol Buffers contract classes, serialized by protobuf-net, that also act as bindable view
 * models through their base class. Every property setter follows one path: compare the incoming
 * value with the current one, return early if they match, otherwise store it, set the inherited
 * IsChanged flag and call OnPropertyChanged with the property name. Optional scalars are kept in
 * nullable backing fields, so "absent" differs from "zero", and each has paired
 * ShouldSerialize/Reset methods that protobuf-net uses to decide what to write. Container messages
 * hold getter-only lists of the entry messages, such as LotValueMessage rows in LotValueUpdate or
 * SetRentPriceData rows in InitialRentPriceUpdate. Each class keeps unknown wire fields in an
 * extension object so they survive a read-then-write round trip.
 */
using System.ComponentModel;

namespace EA.Draneto.Network {
    /// <summary>
    /// Its four members are all marked required, so protobuf-net writes each of them on every
    /// serialization, even when the value is zero; none of them has a presence flag or a Reset
    /// method.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class LotValueMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        /// <summary>
        /// Lazily created store for wire fields this class does not declare; it is reached only
        /// through the explicit IExtensible implementation at the end of the class.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private uint _plex_id;
        /// <summary>
        /// Signed int members are encoded as varints, so a negative value such as -1 is
        /// sign-extended and takes ten bytes on the wire, while small positive values take one or
        /// two.
        /// </summary>
        private int _unfurnished_value;
        private int _furnished_value;
        private int _architecture_value;
        
                /// <summary>
                /// Tag 1 identifies this member on the wire; changing a tag number breaks
                /// compatibility with peers that still use the old number, whatever order the
                /// properties are declared in.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
                				public uint plex_id
                				{
                					get => _plex_id;
                					set
                					{
                                        // The equality guard keeps repeated assignments of the
                                        // same value from marking the object dirty or raising a
                                        // notification; for example, setting 42 twice changes
                                        // state only the first time.
                                        if (_plex_id == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            _plex_id = value;
                                            // IsChanged is only ever set to true here; nothing in
                                            // this class clears it, so resetting it is up to the
                                            // base class or the caller.
                                            IsChanged = true;
                                            OnPropertyChanged("plex_id");
                                        }

                                    }
                				}
                
                /// <summary>
                /// Required like the other members of this message, so an unfurnished value of 0 is
                /// still written explicitly rather than left out.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
                				public int unfurnished_value
                				{
                					get => _unfurnished_value;
                					set
                					{
                                        if (_unfurnished_value == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            _unfurnished_value = value;
                                            IsChanged = true;
                                            OnPropertyChanged("unfurnished_value");
                                        }

                                    }
                				}
                
                /// <summary>
                /// Same required, non-nullable pattern as unfurnished_value; the value is a plain
                /// int with no fallback logic.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
                				public int furnished_value
                				{
                					get => _furnished_value;
                					set
                					{
                                        if (_furnished_value == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            _furnished_value = value;
                                            IsChanged = true;
                                            OnPropertyChanged("furnished_value");
                                        }

                                    }
                				}
                
                /// <summary>
                /// Last required member; the tag numbers 1 to 4 here match the declaration order,
                /// which is not true of every message in this file.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
                				public int architecture_value
                				{
                					get => _architecture_value;
                					set
                					{
                                        if (_architecture_value == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            _architecture_value = value;
                                            IsChanged = true;
                                            OnPropertyChanged("architecture_value");
                                        }

                                    }
                				}
		/// <summary>
		/// Explicit interface implementation: protobuf-net calls it to read or attach unknown
		/// fields, and with createIfMissing false it can leave the backing field null when nothing
		/// extra was read.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Groups LotValueMessage rows under one zone. Its tags are declared out of order: zone_id is
    /// 1, the lot_values list is 2, plex_rating_update is 3 and update_cache is 4.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class LotValueUpdate : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Plain, non-nullable backing field, because zone_id is required in this message, unlike
        /// the optional zone_id fields in the other messages below.
        /// </summary>
        private ulong _zone_id;
        private PlexRatingUpdate _plex_rating_update;
        /// <summary>
        /// Nullable so that "never set" can be told apart from an explicit false; the public
        /// property hides the difference by returning false for null.
        /// </summary>
        private bool? __pbn__update_cache;

                    /// <summary>
                    /// Encoded as a varint because no DataFormat is given; zone_id fields in
                    /// several other messages here use FixedSize, so the same logical id is encoded
                    /// differently depending on the message.
                    /// </summary>
                    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
                    public ulong zone_id
                    {
                        get => _zone_id;
                        set
                        {
                            if (_zone_id == value)
                            {
                                return;
                            }
                            else
                            {
                                _zone_id = value;
                                IsChanged = true;
                                OnPropertyChanged("zone_id");
                            }

                        }
                    }
        
                    /// <summary>
                    /// Reference-typed optional member with no ShouldSerialize method; a null
                    /// reference stands for "absent", and protobuf-net skips null members when it
                    /// writes.
                    /// </summary>
                    [global::ProtoBuf.ProtoMemberAttribute(3)]
                    public PlexRatingUpdate plex_rating_update
                    {
                        get => _plex_rating_update;
                        set
                        {
                            // Static object.Equals returns true when both sides are null or are
                            // the same reference; otherwise it defers to the type's own Equals, so
                            // whether two distinct instances count as equal depends on
                            // PlexRatingUpdate.
                            if (Equals(_plex_rating_update, value))
                            {
                                return;
                            }
                            else
                            {
                                _plex_rating_update = value;
                                IsChanged = true;
                                OnPropertyChanged("plex_rating_update");
                            }

                        }
                    }
        
        /// <summary>
        /// The DefaultValue attribute states the same false that the getter falls back to, so the
        /// declared default and the value read for an absent field agree.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4), global::System.ComponentModel.DefaultValue(false)]
        				public bool update_cache
                        {
                            // Reads false both when the field was explicitly set to false and when
                            // it was never set; only ShouldSerializeupdate_cache shows which case
                            // holds.
                            get => __pbn__update_cache ?? false;
                            set
                            {
                                // The guard compares against the getter, not the raw field. On a
                                // fresh object, setting false finds false == false and returns, so
                                // the backing field stays null and the member is still not
                                // written; setting true stores it and notifies.
                                if (update_cache == value)
                                {
                                    return;
                                }
                                else
                                {
                                    __pbn__update_cache = value;
                                    IsChanged = true;
                                    OnPropertyChanged("update_cache");
                                }

                            }
                        }
        
        /// <summary>
        /// protobuf-net calls this ShouldSerialize{Name} method to decide whether to write tag 4:
        /// it returns true only after the setter has stored a value different from what the getter
        /// returned.
        /// </summary>
        public bool ShouldSerializeupdate_cache() => __pbn__update_cache != null;
        /// <summary>
        /// Clears presence without raising a notification or touching IsChanged, so bound views are
        /// not told that update_cache went back to reading false.
        /// </summary>
        public void Resetupdate_cache() => __pbn__update_cache = null;
        /// <summary>
        /// The list is created once and has no setter, so it is never null; adding or removing rows
        /// does not set IsChanged or call OnPropertyChanged on this object.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<LotValueMessage> lot_values { get; } = new global::System.Collections.Generic.List<LotValueMessage>();

		/// <summary>
		/// Same extension-data hook as in LotValueMessage, backed by this instance's own
		/// __pbn__extensionData.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    /// <summary>
    /// One rent price entry in which all three members are optional; each getter returns 0 when its
    /// field was never set, and the paired ShouldSerialize method decides whether the member is
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetRentPriceData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Nullable backing fields record presence; a null here means the member is neither written
        /// nor reported as set.
        /// </summary>
        private ulong? __pbn__zone_id;
        private ulong? __pbn__house_description_id;
        private uint? __pbn__rent_price;
        
                /// <summary>
                /// Varint-encoded with no FixedSize format, unlike the zone_id in
                /// RentalUnitBusinessDataUpdate, so a value such as 5 takes one byte here instead
                /// of eight.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(1)]
                				public ulong zone_id
                				{
                					get => __pbn__zone_id ?? default;
                					set
                					{
                                        // Because the getter reads 0 for an unset field, assigning
                                        // 0 to a fresh instance returns early: the field stays
                                        // null and zone_id is not written, even though the caller
                                        // assigned it.
                                        if (zone_id == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            // Storing into the nullable field is what turns
                                            // ShouldSerializezone_id on; once any non-zero value
                                            // has been set, a later assignment of 0 is stored and
                                            // written too.
                                            __pbn__zone_id = value;
                                            IsChanged = true;
                                            OnPropertyChanged("zone_id");
                                        }

                                    }
                				}
                /// <summary>
                /// True only after a stored assignment or after deserialization read the field,
                /// which also goes through the setter and its guard.
                /// </summary>
                public bool ShouldSerializezone_id() => __pbn__zone_id != null;
                /// <summary>
                /// Returns the member to the absent state, after which the getter reads 0 again; no
                /// change notification is raised.
                /// </summary>
                public void Resetzone_id() => __pbn__zone_id = null;
                /// <summary>
                /// Also a plain varint; RentalUnitBusinessDataUpdate encodes its
                /// house_description_id as FixedSize under tag 7 instead.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(2)]
                				public ulong house_description_id
                				{
                					get => __pbn__house_description_id ?? default;
                					set
                					{
                                        if (house_description_id == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__house_description_id = value;
                                            IsChanged = true;
                                            OnPropertyChanged("house_description_id");
                                        }

                                    }
                				}
                public bool ShouldSerializehouse_description_id() => __pbn__house_description_id != null;
                public void Resethouse_description_id() => __pbn__house_description_id = null;
                /// <summary>
                /// Unsigned, so the price cannot be negative; the getter reads 0 when the field is
                /// absent.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(3)]
                				public uint rent_price
                				{
                					get => __pbn__rent_price ?? default;
                					set
                					{
                                        if (rent_price == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__rent_price = value;
                                            IsChanged = true;
                                            OnPropertyChanged("rent_price");
                                        }

                                    }
                				}
                /// <summary>
                /// Same presence rule as the other two members: a price of 0 assigned to a fresh
                /// instance is not stored and so is not written.
                /// </summary>
                public bool ShouldSerializerent_price() => __pbn__rent_price != null;
                public void Resetrent_price() => __pbn__rent_price = null;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Wrapper message whose only content is a list of SetRentPriceData under tag 1; an empty list
    /// writes nothing for that tag.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class InitialRentPriceUpdate : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Getter-only and initialized in place, so callers fill it with Add rather than replacing
        /// it; list changes do not mark this object as changed.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<SetRentPriceData> rent_prices { get; } = new global::System.Collections.Generic.List<SetRentPriceData>();
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Three reference-typed members with no presence methods; each counts as absent when it is
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class ReviewIconData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private LocalizedString _title;
        private LocalizedString _desc;
        private ResourceKey _icon;
        
                [global::ProtoBuf.ProtoMemberAttribute(1)]
                				public LocalizedString title
                				{
                					get => _title;
                					set
                					{
                                        // Two distinct instances with the same content count as
                                        // equal here only if LocalizedString overrides Equals;
                                        // otherwise every new instance is stored and raises a
                                        // notification.
                                        if (Equals(_title, value))
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            _title = value;
                                            IsChanged = true;
                                            OnPropertyChanged("title");
                                        }

                                    }
                				}
                
                [global::ProtoBuf.ProtoMemberAttribute(2)]
                				public LocalizedString desc
                				{
                					get => _desc;
                					set
                					{
                                        if (Equals(_desc, value))
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            _desc = value;
                                            IsChanged = true;
                                            OnPropertyChanged("desc");
                                        }

                                    }
                				}
                
                /// <summary>
                /// Tag 3 completes the message; title, desc and icon are independent, and any of
                /// them can be left null.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(3)]
                				public ResourceKey icon
                				{
                					get => _icon;
                					set
                					{
                                        if (Equals(_icon, value))
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            _icon = value;
                                            IsChanged = true;
                                            OnPropertyChanged("icon");
                                        }

                                    }
                				}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Optional zone id, score and review count plus a repeated list of ReviewIconData under tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class ReviewDataUpdate : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__zone_id;
        /// <summary>
        /// A nullable float, so an unset score can be told apart from a real score of 0.0.
        /// </summary>
        private float? __pbn__score;
        private int? __pbn__review_count;
        
                /// <summary>
                /// FixedSize makes this a fixed 64-bit field, always eight bytes, whereas a varint
                /// of a small id such as 5 would take one byte; senders and readers must agree on
                /// this format for tag 1.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                				public ulong zone_id
                				{
                					get => __pbn__zone_id ?? default;
                					set
                					{
                                        if (zone_id == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__zone_id = value;
                                            IsChanged = true;
                                            OnPropertyChanged("zone_id");
                                        }

                                    }
                				}
                public bool ShouldSerializezone_id() => __pbn__zone_id != null;
                public void Resetzone_id() => __pbn__zone_id = null;
                [global::ProtoBuf.ProtoMemberAttribute(2)]
                				public float score
                				{
                					get => __pbn__score ?? default;
                					set
                					{
                                        // Float equality is exact. NaN never equals itself, so
                                        // assigning NaN always stores the value, sets IsChanged
                                        // and notifies, even when the score is already NaN; 0.0
                                        // and -0.0 count as equal and return early.
                                        if (score == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__score = value;
                                            IsChanged = true;
                                            OnPropertyChanged("score");
                                        }

                                    }
                				}
                public bool ShouldSerializescore() => __pbn__score != null;
                public void Resetscore() => __pbn__score = null;
                /// <summary>
                /// Signed count using the same nullable pattern; an absent count reads as 0, the
                /// same as a count explicitly set to a non-default value and then back to 0.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(3)]
                				public int review_count
                				{
                					get => __pbn__review_count ?? default;
                					set
                					{
                                        if (review_count == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__review_count = value;
                                            IsChanged = true;
                                            OnPropertyChanged("review_count");
                                        }

                                    }
                				}
                public bool ShouldSerializereview_count() => __pbn__review_count != null;
                public void Resetreview_count() => __pbn__review_count = null;
                /// <summary>
                /// List of icon entries, never null; items are appended during deserialization and
                /// by callers through Add.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(4)]
                public global::System.Collections.Generic.List<ReviewIconData> icons { get; } = new global::System.Collections.Generic.List<ReviewIconData>();

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// One labelled row with a name, a value and a kind; only the kind has a presence flag and a
    /// non-zero-aware default.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class BusinessSummaryEntry : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private LocalizedString _entry_name;
        private LocalizedString _entry_value;
        /// <summary>
        /// Nullable enum backing: null means no kind was set, and the getter then reports NORMAL.
        /// </summary>
        private BusinessSummaryEntry.EntryType? __pbn__entry_type;
        
                [global::ProtoBuf.ProtoMemberAttribute(1)]
                				public LocalizedString entry_name
                				{
                					get => _entry_name;
                					set
                					{
                                        if (Equals(_entry_name, value))
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            _entry_name = value;
                                            IsChanged = true;
                                            OnPropertyChanged("entry_name");
                                        }

                                    }
                				}
                
                [global::ProtoBuf.ProtoMemberAttribute(2)]
                				public LocalizedString entry_value
                				{
                					get => _entry_value;
                					set
                					{
                                        if (Equals(_entry_value, value))
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            _entry_value = value;
                                            IsChanged = true;
                                            OnPropertyChanged("entry_value");
                                        }

                                    }
                				}
                
                /// <summary>
                /// The attribute and the getter fallback both use NORMAL, which is also the enum's
                /// zero member, so an absent field and a field read as 0 give the same result.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(3), global::System.ComponentModel.DefaultValue(BusinessSummaryEntry.EntryType.NORMAL)]
                        public BusinessSummaryEntry.EntryType entry_type
                        {
                            get => __pbn__entry_type ?? BusinessSummaryEntry.EntryType.NORMAL;
                            set
                            {
                                // On a fresh row, assigning NORMAL returns early and leaves the
                                // field absent; assigning TOTAL or SUB_TOTAL stores it and makes
                                // ShouldSerializeentry_type true.
                                if (entry_type == value)
                                {
                                    return;
                                }
                                else
                                {
                                    __pbn__entry_type = value;
                                    IsChanged = true;
                                    OnPropertyChanged("entry_type");
                                }

                            }
                        }
        /// <summary>
        /// Presence test for tag 3; after Resetentry_type the row reads NORMAL again and the kind
        /// is not written.
        /// </summary>
        public bool ShouldSerializeentry_type() => __pbn__entry_type != null;
        public void Resetentry_type() => __pbn__entry_type = null;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        /// <summary>
        /// Nested enum serialized by its integer value: NORMAL 0, TOTAL 1 and SUB_TOTAL 2 are what
        /// appear on the wire, so these numbers must stay fixed.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute()]
        public enum EntryType
        {
            NORMAL = 0,
            TOTAL = 1,
            SUB_TOTAL = 2,
        }
    }

    /// <summary>
    /// A rule identified by a fixed-width id, with a state and a cooldown; all three are optional,
    /// and the state falls back to a non-zero default.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class BusinessRule : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__rule_id;
        /// <summary>
        /// Nullable state so that "not sent" can be told apart from DISABLED, which is the enum's
        /// zero value.
        /// </summary>
        private BusinessRule.BusinessRuleState? __pbn__state;
        private uint? __pbn__state_change_cooldown_time;
        
                /// <summary>
                /// Fixed 64-bit encoding for the rule id, as for the zone_id fields that use
                /// FixedSize.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                				public ulong rule_id
                				{
                					get => __pbn__rule_id ?? default;
                					set
                					{
                                        if (rule_id == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__rule_id = value;
                                            IsChanged = true;
                                            OnPropertyChanged("rule_id");
                                        }

                                    }
                				}
                public bool ShouldSerializerule_id() => __pbn__rule_id != null;
                public void Resetrule_id() => __pbn__rule_id = null;
                [global::ProtoBuf.ProtoMemberAttribute(2), global::System.ComponentModel.DefaultValue(BusinessRule.BusinessRuleState.ENABLED)]
                        public BusinessRule.BusinessRuleState state
                        {
                            // An absent state reads ENABLED (1), not DISABLED (0), so a rule that
                            // was never given a state appears enabled to any caller of this
                            // getter.
                            get => __pbn__state ?? BusinessRule.BusinessRuleState.ENABLED;
                            set
                            {
                                // Because the comparison uses the getter, on a fresh rule
                                // assigning ENABLED returns early and leaves the state absent,
                                // while assigning DISABLED (0 on the wire) is stored and written,
                                // since 0 differs from the ENABLED fallback.
                                if (state == value)
                                {
                                    return;
                                }
                                else
                                {
                                    __pbn__state = value;
                                    IsChanged = true;
                                    OnPropertyChanged("state");
                                }

                            }
                        }
        /// <summary>
        /// This presence flag, not the getter, shows whether a state was actually set or read; the
        /// getter alone cannot tell an absent state from an explicit ENABLED.
        /// </summary>
        public bool ShouldSerializestate() => __pbn__state != null;
        public void Resetstate() => __pbn__state = null;
        /// <summary>
        /// Unsigned varint cooldown with the usual fallback to 0 when absent; the units are not
        /// stated in this code.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        				public uint state_change_cooldown_time
        				{
        					get => __pbn__state_change_cooldown_time ?? default;
        					set
        					{
        						if (state_change_cooldown_time == value)
        						{
        							return;
        						}
        						else
        						{
        							__pbn__state_change_cooldown_time = value;
        							IsChanged = true;
        							OnPropertyChanged("state_change_cooldown_time");
        						}

        					}
        				}
        public bool ShouldSerializestate_change_cooldown_time() => __pbn__state_change_cooldown_time != null;
        public void Resetstate_change_cooldown_time() => __pbn__state_change_cooldown_time = null;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        /// <summary>
        /// Rule states sent by integer value; the zero member is DISABLED, even though the
        /// property's own default is ENABLED.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute()]
        public enum BusinessRuleState
        {
            DISABLED = 0,
            ENABLED = 1,
            BROKEN = 2,
        }
    }

    /// <summary>
    /// Optional per-zone restaurant settings: a chosen ingredient, an unlock flag and a chosen
    /// advertising option, each with its own presence flag.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class RestaurantBusinessDataUpdate : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__zone_id;
        private uint? __pbn__ingredient_chosen;
        /// <summary>
        /// A nullable bool, so "not sent" differs from an explicit false, although the getter reads
        /// both as false.
        /// </summary>
        private bool? __pbn__is_ingredient_unlocked;
        private uint? __pbn__advertising_chosen;
        
                /// <summary>
                /// Fixed 64-bit zone id, matching the retail, vet clinic and rental unit messages
                /// but not the varint zone_id of LotValueUpdate or SetRentPriceData.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                				public ulong zone_id
                				{
                					get => __pbn__zone_id ?? default;
                					set
                					{
                                        if (zone_id == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__zone_id = value;
                                            IsChanged = true;
                                            OnPropertyChanged("zone_id");
                                        }

                                    }
                				}
                public bool ShouldSerializezone_id() => __pbn__zone_id != null;
                public void Resetzone_id() => __pbn__zone_id = null;
                [global::ProtoBuf.ProtoMemberAttribute(2)]
                				public uint ingredient_chosen
                				{
                					get => __pbn__ingredient_chosen ?? default;
                					set
                					{
                                        if (ingredient_chosen == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__ingredient_chosen = value;
                                            IsChanged = true;
                                            OnPropertyChanged("ingredient_chosen");
                                        }

                                    }
                				}
                public bool ShouldSerializeingredient_chosen() => __pbn__ingredient_chosen != null;
                public void Resetingredient_chosen() => __pbn__ingredient_chosen = null;
                [global::ProtoBuf.ProtoMemberAttribute(3)]
                				public bool is_ingredient_unlocked
                				{
                					get => __pbn__is_ingredient_unlocked ?? default;
                					set
                					{
                                        // Assigning false to an unset flag returns early and
                                        // leaves it absent; only true, or false after an earlier
                                        // true, is stored and written.
                                        if (is_ingredient_unlocked == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__is_ingredient_unlocked = value;
                                            IsChanged = true;
                                            OnPropertyChanged("is_ingredient_unlocked");
                                        }

                                    }
                				}
                public bool ShouldSerializeis_ingredient_unlocked() => __pbn__is_ingredient_unlocked != null;
                public void Resetis_ingredient_unlocked() => __pbn__is_ingredient_unlocked = null;
                /// <summary>
                /// Tag 4 here, while the vet clinic message puts advertising_chosen under tag 2, so
                /// the two messages are not interchangeable on the wire.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(4)]
                				public uint advertising_chosen
                				{
                					get => __pbn__advertising_chosen ?? default;
                					set
                					{
                                        if (advertising_chosen == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__advertising_chosen = value;
                                            IsChanged = true;
                                            OnPropertyChanged("advertising_chosen");
                                        }

                                    }
                				}
                public bool ShouldSerializeadvertising_chosen() => __pbn__advertising_chosen != null;
                public void Resetadvertising_chosen() => __pbn__advertising_chosen = null;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Carries only an optional fixed-width zone id plus any unknown fields, which are kept in the
    /// extension data.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class RetailBusinessDataUpdate : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__zone_id;
        
                /// <summary>
                /// The only declared member; a zone id of 0 assigned to a fresh instance is not
                /// stored and leaves an empty message apart from extensions.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                				public ulong zone_id
                				{
                					get => __pbn__zone_id ?? default;
                					set
                					{
                                        if (zone_id == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__zone_id = value;
                                            IsChanged = true;
                                            OnPropertyChanged("zone_id");
                                        }

                                    }
                				}
                public bool ShouldSerializezone_id() => __pbn__zone_id != null;
                public void Resetzone_id() => __pbn__zone_id = null;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Optional per-zone vet clinic settings: advertising and quality choices and a quality unlock
    /// flag, each tracked for presence.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class VetClinicBusinessDataUpdate : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__zone_id;
        private uint? __pbn__advertising_chosen;
        /// <summary>
        /// Nullable bool with the same presence behavior as is_ingredient_unlocked in the
        /// restaurant message.
        /// </summary>
        private bool? __pbn__is_quality_unlocked;
        private uint? __pbn__quality_chosen;
        
                [global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                				public ulong zone_id
                				{
                					get => __pbn__zone_id ?? default;
                					set
                					{
                                        if (zone_id == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__zone_id = value;
                                            IsChanged = true;
                                            OnPropertyChanged("zone_id");
                                        }

                                    }
                				}
                public bool ShouldSerializezone_id() => __pbn__zone_id != null;
                public void Resetzone_id() => __pbn__zone_id = null;
                [global::ProtoBuf.ProtoMemberAttribute(2)]
                				public uint advertising_chosen
                				{
                					get => __pbn__advertising_chosen ?? default;
                					set
                					{
                                        if (advertising_chosen == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__advertising_chosen = value;
                                            IsChanged = true;
                                            OnPropertyChanged("advertising_chosen");
                                        }

                                    }
                				}
                public bool ShouldSerializeadvertising_chosen() => __pbn__advertising_chosen != null;
                public void Resetadvertising_chosen() => __pbn__advertising_chosen = null;
                /// <summary>
                /// Unlike the restaurant message, the unlock flag is tag 3 and the matching choice
                /// follows it at tag 4.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(3)]
                				public bool is_quality_unlocked
                				{
                					get => __pbn__is_quality_unlocked ?? default;
                					set
                					{
                                        if (is_quality_unlocked == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__is_quality_unlocked = value;
                                            IsChanged = true;
                                            OnPropertyChanged("is_quality_unlocked");
                                        }

                                    }
                				}
                public bool ShouldSerializeis_quality_unlocked() => __pbn__is_quality_unlocked != null;
                public void Resetis_quality_unlocked() => __pbn__is_quality_unlocked = null;
                /// <summary>
                /// Unsigned choice index that reads 0 when absent; assigning 0 to a fresh instance
                /// does not mark it present.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(4)]
                				public uint quality_chosen
                				{
                					get => __pbn__quality_chosen ?? default;
                					set
                					{
                                        if (quality_chosen == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__quality_chosen = value;
                                            IsChanged = true;
                                            OnPropertyChanged("quality_chosen");
                                        }

                                    }
                				}
                public bool ShouldSerializequality_chosen() => __pbn__quality_chosen != null;
                public void Resetquality_chosen() => __pbn__quality_chosen = null;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Optional rental unit state for a zone: rent amounts, two alert flags, a rating alert state
    /// held as an int and a fixed-width house description id.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class RentalUnitBusinessDataUpdate : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__zone_id;
        /// <summary>
        /// overdue_rent and max_rent are unsigned varints, and both read 0 when absent.
        /// </summary>
        private uint? __pbn__overdue_rent;
        private uint? __pbn__max_rent;
        /// <summary>
        /// The two flags use nullable bools so that an explicit false after a true can still be
        /// written, while an unset flag is left out.
        /// </summary>
        private bool? __pbn__tenant_alert_visible;
        private bool? __pbn__is_grace_period;
        /// <summary>
        /// Held as a plain nullable int, not an enum, so any integer received on the wire is kept
        /// as is.
        /// </summary>
        private int? __pbn__unit_rating_alert_state;
        private ulong? __pbn__house_description_id;
        
                [global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                				public ulong zone_id
                				{
                					get => __pbn__zone_id ?? default;
                					set
                					{
                                        if (zone_id == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__zone_id = value;
                                            IsChanged = true;
                                            OnPropertyChanged("zone_id");
                                        }

                                    }
                				}
                public bool ShouldSerializezone_id() => __pbn__zone_id != null;
                public void Resetzone_id() => __pbn__zone_id = null;
                [global::ProtoBuf.ProtoMemberAttribute(2)]
                				public uint overdue_rent
                				{
                					get => __pbn__overdue_rent ?? default;
                					set
                					{
                                        if (overdue_rent == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__overdue_rent = value;
                                            IsChanged = true;
                                            OnPropertyChanged("overdue_rent");
                                        }

                                    }
                				}
                public bool ShouldSerializeoverdue_rent() => __pbn__overdue_rent != null;
                public void Resetoverdue_rent() => __pbn__overdue_rent = null;
                [global::ProtoBuf.ProtoMemberAttribute(3)]
                				public uint max_rent
                				{
                					get => __pbn__max_rent ?? default;
                					set
                					{
                                        if (max_rent == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__max_rent = value;
                                            IsChanged = true;
                                            OnPropertyChanged("max_rent");
                                        }

                                    }
                				}
                public bool ShouldSerializemax_rent() => __pbn__max_rent != null;
                public void Resetmax_rent() => __pbn__max_rent = null;
                [global::ProtoBuf.ProtoMemberAttribute(4)]
                				public bool tenant_alert_visible
                				{
                					get => __pbn__tenant_alert_visible ?? default;
                					set
                					{
                                        if (tenant_alert_visible == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__tenant_alert_visible = value;
                                            IsChanged = true;
                                            OnPropertyChanged("tenant_alert_visible");
                                        }

                                    }
                				}
                public bool ShouldSerializetenant_alert_visible() => __pbn__tenant_alert_visible != null;
                public void Resettenant_alert_visible() => __pbn__tenant_alert_visible = null;
                [global::ProtoBuf.ProtoMemberAttribute(5)]
                				public bool is_grace_period
                				{
                					get => __pbn__is_grace_period ?? default;
                					set
                					{
                                        if (is_grace_period == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__is_grace_period = value;
                                            IsChanged = true;
                                            OnPropertyChanged("is_grace_period");
                                        }

                                    }
                				}
                public bool ShouldSerializeis_grace_period() => __pbn__is_grace_period != null;
                public void Resetis_grace_period() => __pbn__is_grace_period = null;
                
                /// <summary>
                /// DefaultValue(default(int)) is 0, the same value the getter returns for an absent
                /// field, so the attribute and the getter agree.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(6), global::System.ComponentModel.DefaultValue(default(int))]
        				public int unit_rating_alert_state
        				{
        					// Negative values are allowed by the type and are encoded as ten-byte
        					// varints, like the other signed ints in this file.
        					get => __pbn__unit_rating_alert_state ?? default;
        					set
        					{
                                if (unit_rating_alert_state == value)
                                {
                                    return;
                                }
                                else
                                {
                                    __pbn__unit_rating_alert_state = value;
                                    IsChanged = true;
                                    OnPropertyChanged("unit_rating_alert_state");
                                }

                            }
        				}
                public bool ShouldSerializeunit_rating_alert_state() => __pbn__unit_rating_alert_state != null;
                public void Resetunit_rating_alert_state() => __pbn__unit_rating_alert_state = null;
                /// <summary>
                /// Fixed 64-bit here, whereas SetRentPriceData sends house_description_id as a
                /// varint under tag 2, so the same id has different encodings in the two messages.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(7, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                				public ulong house_description_id
                				{
                					get => __pbn__house_description_id ?? default;
                					set
                					{
                                        if (house_description_id == value)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            __pbn__house_description_id = value;
                                            IsChanged = true;
                                            OnPropertyChanged("house_description_id");
                                        }

                                    }
                				}
                /// <summary>
                /// Presence test for tag 7, which also checks the nullable field directly rather
                /// than comparing against 0.
                /// </summary>
                public bool ShouldSerializehouse_description_id() => __pbn__house_description_id != null;
                public void Resethouse_description_id() => __pbn__house_description_id = null;
		/// <summary>
		/// Extension hook for this message; unknown tags beyond 7 read from the wire are kept here
		/// and written back out.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

}
