/*
 * Defines a protobuf-net message for one token of a localized string, plus a nested SubTokenData
 * message for the entries of a token list, and both also act as view models. Each optional scalar
 * sits in a nullable backing field, where null means "not present". The public getter substitutes
 * a default when the field is absent, and the paired ShouldSerializeX and ResetX methods let
 * protobuf-net write a field only when it is present, or clear it back to absent. Every setter
 * follows the same order: return early if the value is equal, store it, set IsChanged, then call
 * OnPropertyChanged with the property name. Wire fields this class does not declare are kept in an
 * extension object, so they survive a read followed by a write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
    /// <summary>
    /// The class does not enforce which fields go together. Only type is required, and nothing ties
    /// sim_id, raw_text or number to a matching TokenType, so a token can carry any mix of fields.
    /// </summary>
    [ProtoContract]
    public class LocalizedStringToken : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds wire fields whose numbers this class does not declare. It stays null until
        /// protobuf-net asks for it with createIfMissing set to true.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference. Extensible.GetExtensionObject creates the store on demand through
        /// the ref parameter.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Unlike the optional fields, this one is not nullable and has no presence tracking, so a
        /// fresh token reads as TokenType.INVALID (0).
        /// </summary>
        private TokenType type_;

        /// <summary>
        /// IsRequired makes protobuf-net write this member even when it holds INVALID, and it has
        /// no ShouldSerialize or Reset companions.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public TokenType type
        {
            get { return type_; }
            set
            {
                // object.Equals boxes both enum values and compares them by value, so assigning
                // the current type returns here without a change notification.
                if (object.Equals(type_, value))
                    return;
                type_ = value;
                // IsChanged is set before OnPropertyChanged runs, so any handler reacting to the
                // notification already sees the object marked as changed.
                IsChanged = true;
                OnPropertyChanged(nameof(type));
            }
        }

        /// <summary>
        /// Null means the field was never set or has been reset. In that case the getter reports
        /// default(SocialRichDataType), the enum's zero value.
        /// </summary>
        private SocialRichDataType? __pbn__rdl_type;

        [ProtoMember(2)]
        [DefaultValue(SocialRichDataType.RDL_PLAINTEXT)]
        public SocialRichDataType rdl_type
        {
            get { return __pbn__rdl_type ?? default; }
            set
            {
                // This compares against the getter, not the backing field. On an absent field,
                // assigning default(SocialRichDataType) returns early and the field stays absent,
                // while any other value makes it present.
                if (rdl_type == value)
                    return;
                __pbn__rdl_type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(rdl_type));
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializeX by naming convention and emits the field only when
        /// it returns true. Setting 5 and then the zero value leaves the field present, because the
        /// second assignment compares 5 with 0 and stores the 0.
        /// </summary>
        public bool ShouldSerializerdl_type() => __pbn__rdl_type != null;
        /// <summary>
        /// Returns the field to absent without setting IsChanged or calling OnPropertyChanged, even
        /// though the getter's result can change as a result.
        /// </summary>
        public void Resetrdl_type() => __pbn__rdl_type = null;

        /// <summary>
        /// String fields use null as the absent marker. The getter turns null into "", so callers
        /// never see null.
        /// </summary>
        private string __pbn__first_name;

        [ProtoMember(3)]
        [DefaultValue("")]
        public string first_name
        {
            get { return __pbn__first_name ?? ""; }
            set
            {
                // Unlike the numeric setters, this compares the raw backing field ordinally.
                // Assigning "" to an absent name therefore stores "", marks it present and raises
                // a notification, even though the getter already returned "". Assigning null to a
                // present value makes the field absent again.
                if (string.Equals(__pbn__first_name, value, StringComparison.Ordinal))
                    return;
                __pbn__first_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(first_name));
            }
        }
        /// <summary>
        /// Returns true for any non-null value, including an empty string stored by the setter, so
        /// an explicitly assigned "" is written to the wire.
        /// </summary>
        public bool ShouldSerializefirst_name() => __pbn__first_name != null;
        public void Resetfirst_name() => __pbn__first_name = null;

        private string __pbn__last_name;

        [ProtoMember(4)]
        [DefaultValue("")]
        public string last_name
        {
            get { return __pbn__last_name ?? ""; }
            set
            {
                // The ordinal comparison is case-sensitive, so changing "Ann" to "ann" counts as a
                // change and raises a notification.
                if (string.Equals(__pbn__last_name, value, StringComparison.Ordinal))
                    return;
                __pbn__last_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(last_name));
            }
        }
        public bool ShouldSerializelast_name() => __pbn__last_name != null;
        public void Resetlast_name() => __pbn__last_name = null;

        /// <summary>
        /// When absent, this reads as 0U. Because the setter compares through the getter, assigning
        /// 0 to an absent key is ignored. A key of 0 becomes present only if a non-zero value was
        /// assigned first.
        /// </summary>
        private uint? __pbn__full_name_key;

        [ProtoMember(5)]
        public uint full_name_key
        {
            get { return __pbn__full_name_key ?? 0U; }
            set
            {
                if (full_name_key == value)
                    return;
                __pbn__full_name_key = value;
                IsChanged = true;
                OnPropertyChanged(nameof(full_name_key));
            }
        }
        public bool ShouldSerializefull_name_key() => __pbn__full_name_key != null;
        public void Resetfull_name_key() => __pbn__full_name_key = null;

        /// <summary>
        /// Presence is tracked separately from the value. Absent and false both read as false, and
        /// only ShouldSerializeis_female tells them apart.
        /// </summary>
        private bool? __pbn__is_female;

        [ProtoMember(6)]
        public bool is_female
        {
            get { return __pbn__is_female ?? false; }
            set
            {
                // Assigning false to an absent field returns here and leaves it absent. Assigning
                // true and then false leaves it present, holding false.
                if (is_female == value)
                    return;
                __pbn__is_female = value;
                IsChanged = true;
                OnPropertyChanged(nameof(is_female));
            }
        }
        public bool ShouldSerializeis_female() => __pbn__is_female != null;
        public void Resetis_female() => __pbn__is_female = null;

        /// <summary>
        /// The wire tag is 35 even though the property is declared among the low-numbered fields.
        /// Tags, not declaration order, identify fields, and SubTokenData carries its own
        /// gender_flags under tag 6.
        /// </summary>
        private GenderFlags? __pbn__gender_flags;

        [ProtoMember(35)]
        [DefaultValue(GenderFlags.GENDER_NEUTRAL)]
        public GenderFlags gender_flags
        {
            // Falls back to GENDER_NEUTRAL, the enum's 0 member, which matches the DefaultValue
            // attribute above.
            get { return __pbn__gender_flags ?? GenderFlags.GENDER_NEUTRAL; }
            set
            {
                // Because GENDER_NEUTRAL is also what the getter reports when the field is absent,
                // assigning it to an absent field does nothing.
                if (gender_flags == value)
                    return;
                __pbn__gender_flags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gender_flags));
            }
        }
        public bool ShouldSerializegender_flags() => __pbn__gender_flags != null;
        public void Resetgender_flags() => __pbn__gender_flags = null;

        /// <summary>
        /// Uses tag 37 and holds a plain uint rather than an enum, so any 32-bit value is accepted.
        /// When absent, it reads as 0U.
        /// </summary>
        private uint? __pbn__age_flags;

        [ProtoMember(37)]
        public uint age_flags
        {
            get { return __pbn__age_flags ?? 0U; }
            set
            {
                if (age_flags == value)
                    return;
                __pbn__age_flags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(age_flags));
            }
        }
        public bool ShouldSerializeage_flags() => __pbn__age_flags != null;
        public void Resetage_flags() => __pbn__age_flags = null;

        /// <summary>
        /// default for ulong is 0UL. As with the other numeric fields, assigning 0 to an absent id
        /// is ignored, so an id of 0 is written only if a non-zero id was set first.
        /// </summary>
        private ulong? __pbn__sim_id;

        [ProtoMember(7)]
        public ulong sim_id
        {
            get { return __pbn__sim_id ?? default; }
            set
            {
                if (sim_id == value)
                    return;
                __pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(sim_id));
            }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        /// <summary>
        /// Uses tag 36. The string is stored exactly as given, and this class does no parsing or
        /// unpacking of it.
        /// </summary>
        private string __pbn__packed_pronouns;

        [ProtoMember(36)]
        [DefaultValue("")]
        public string packed_pronouns
        {
            get { return __pbn__packed_pronouns ?? ""; }
            set
            {
                if (string.Equals(__pbn__packed_pronouns, value, StringComparison.Ordinal))
                    return;
                __pbn__packed_pronouns = value;
                IsChanged = true;
                OnPropertyChanged(nameof(packed_pronouns));
            }
        }
        public bool ShouldSerializepacked_pronouns() => __pbn__packed_pronouns != null;
        public void Resetpacked_pronouns() => __pbn__packed_pronouns = null;

        /// <summary>
        /// This nested message reference has no nullable wrapper and no ShouldSerialize pair. Null
        /// is its absent state, and the getter returns null as is, so callers must handle it.
        /// </summary>
        private LocalizedString text_string_;

        [ProtoMember(8)]
        public LocalizedString text_string
        {
            get { return text_string_; }
            set
            {
                // object.Equals checks reference identity first and then defers to
                // LocalizedString's own Equals, so whether an equal but distinct instance counts
                // as a change depends on that type. Edits made inside the held instance never pass
                // through this setter and do not set IsChanged here.
                if (object.Equals(text_string_, value))
                    return;
                text_string_ = value;
                IsChanged = true;
                OnPropertyChanged(nameof(text_string));
            }
        }

        /// <summary>
        /// Absent reads as 0F, and assigning 0F to an absent field leaves it absent.
        /// </summary>
        private float? __pbn__number;

        [ProtoMember(9)]
        public float number
        {
            get { return __pbn__number ?? 0F; }
            set
            {
                // This uses float ==, and NaN never equals itself, so assigning float.NaN always
                // stores it, sets IsChanged and notifies again, even when NaN is already held. -0f
                // and 0f compare equal, so switching between them is ignored.
                if (number == value)
                    return;
                __pbn__number = value;
                IsChanged = true;
                OnPropertyChanged(nameof(number));
            }
        }
        public bool ShouldSerializenumber() => __pbn__number != null;
        public void Resetnumber() => __pbn__number = null;

        /// <summary>
        /// Follows the same presence rules as sim_id. persona_id, account_id and persona_string
        /// (tags 10 to 12) are independent, and this class does not keep them consistent with one
        /// another.
        /// </summary>
        private ulong? __pbn__persona_id;

        [ProtoMember(10)]
        public ulong persona_id
        {
            get { return __pbn__persona_id ?? default; }
            set
            {
                if (persona_id == value)
                    return;
                __pbn__persona_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(persona_id));
            }
        }
        public bool ShouldSerializepersona_id() => __pbn__persona_id != null;
        public void Resetpersona_id() => __pbn__persona_id = null;

        private ulong? __pbn__account_id;

        [ProtoMember(11)]
        public ulong account_id
        {
            get { return __pbn__account_id ?? default; }
            set
            {
                if (account_id == value)
                    return;
                __pbn__account_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(account_id));
            }
        }
        public bool ShouldSerializeaccount_id() => __pbn__account_id != null;
        public void Resetaccount_id() => __pbn__account_id = null;

        private string __pbn__persona_string;

        [ProtoMember(12)]
        [DefaultValue("")]
        public string persona_string
        {
            get { return __pbn__persona_string ?? ""; }
            set
            {
                // string.Equals treats null and null as equal, so assigning null to an absent
                // persona_string does nothing and raises no notification.
                if (string.Equals(__pbn__persona_string, value, StringComparison.Ordinal))
                    return;
                __pbn__persona_string = value;
                IsChanged = true;
                OnPropertyChanged(nameof(persona_string));
            }
        }
        public bool ShouldSerializepersona_string() => __pbn__persona_string != null;
        public void Resetpersona_string() => __pbn__persona_string = null;

        /// <summary>
        /// zone_id is a 64-bit ulong, while world_id below is a 32-bit uint. Both read as 0 when
        /// absent and share the rule that 0 cannot make an absent field present.
        /// </summary>
        private ulong? __pbn__zone_id;

        [ProtoMember(13)]
        public ulong zone_id
        {
            get { return __pbn__zone_id ?? default; }
            set
            {
                if (zone_id == value)
                    return;
                __pbn__zone_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(zone_id));
            }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;

        private uint? __pbn__world_id;

        [ProtoMember(14)]
        public uint world_id
        {
            get { return __pbn__world_id ?? 0U; }
            set
            {
                if (world_id == value)
                    return;
                __pbn__world_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(world_id));
            }
        }
        public bool ShouldSerializeworld_id() => __pbn__world_id != null;
        public void Resetworld_id() => __pbn__world_id = null;

        /// <summary>
        /// Unlike zone_id and world_id, assigning "" here makes the field present. The string
        /// setters compare the raw null backing field, not the "" the getter returns.
        /// </summary>
        private string __pbn__zone_name;

        [ProtoMember(15)]
        [DefaultValue("")]
        public string zone_name
        {
            get { return __pbn__zone_name ?? ""; }
            set
            {
                if (string.Equals(__pbn__zone_name, value, StringComparison.Ordinal))
                    return;
                __pbn__zone_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(zone_name));
            }
        }
        public bool ShouldSerializezone_name() => __pbn__zone_name != null;
        public void Resetzone_name() => __pbn__zone_name = null;

        private ulong? __pbn__event_id;

        [ProtoMember(16)]
        public ulong event_id
        {
            get { return __pbn__event_id ?? default; }
            set
            {
                if (event_id == value)
                    return;
                __pbn__event_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(event_id));
            }
        }
        public bool ShouldSerializeevent_id() => __pbn__event_id != null;
        public void Resetevent_id() => __pbn__event_id = null;

        /// <summary>
        /// Stores whatever uint it is given. This class computes no hash itself; it only carries
        /// the number across the wire.
        /// </summary>
        private uint? __pbn__event_type_hash;

        [ProtoMember(17)]
        public uint event_type_hash
        {
            get { return __pbn__event_type_hash ?? 0U; }
            set
            {
                if (event_type_hash == value)
                    return;
                __pbn__event_type_hash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(event_type_hash));
            }
        }
        public bool ShouldSerializeevent_type_hash() => __pbn__event_type_hash != null;
        public void Resetevent_type_hash() => __pbn__event_type_hash = null;

        /// <summary>
        /// skill_name_hash, skill_level and skill_guid (tags 18 to 20) are separate optional
        /// fields. Setting one does not set or clear the others, so any subset may be present.
        /// </summary>
        private uint? __pbn__skill_name_hash;

        [ProtoMember(18)]
        public uint skill_name_hash
        {
            get { return __pbn__skill_name_hash ?? 0U; }
            set
            {
                if (skill_name_hash == value)
                    return;
                __pbn__skill_name_hash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(skill_name_hash));
            }
        }
        public bool ShouldSerializeskill_name_hash() => __pbn__skill_name_hash != null;
        public void Resetskill_name_hash() => __pbn__skill_name_hash = null;

        /// <summary>
        /// A level of 0 cannot be distinguished from "no level" through the getter. Use
        /// ShouldSerializeskill_level to tell whether a level was actually set.
        /// </summary>
        private uint? __pbn__skill_level;

        [ProtoMember(19)]
        public uint skill_level
        {
            get { return __pbn__skill_level ?? 0U; }
            set
            {
                if (skill_level == value)
                    return;
                __pbn__skill_level = value;
                IsChanged = true;
                OnPropertyChanged(nameof(skill_level));
            }
        }
        public bool ShouldSerializeskill_level() => __pbn__skill_level != null;
        public void Resetskill_level() => __pbn__skill_level = null;

        private ulong? __pbn__skill_guid;

        [ProtoMember(20)]
        public ulong skill_guid
        {
            get { return __pbn__skill_guid ?? default; }
            set
            {
                if (skill_guid == value)
                    return;
                __pbn__skill_guid = value;
                IsChanged = true;
                OnPropertyChanged(nameof(skill_guid));
            }
        }
        public bool ShouldSerializeskill_guid() => __pbn__skill_guid != null;
        public void Resetskill_guid() => __pbn__skill_guid = null;

        /// <summary>
        /// The trait fields (tags 21 and 22) pair a uint with a ulong in the same way as the skill
        /// and bit fields. The two halves are tracked and reset independently.
        /// </summary>
        private uint? __pbn__trait_name_hash;

        [ProtoMember(21)]
        public uint trait_name_hash
        {
            get { return __pbn__trait_name_hash ?? 0U; }
            set
            {
                if (trait_name_hash == value)
                    return;
                __pbn__trait_name_hash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(trait_name_hash));
            }
        }
        public bool ShouldSerializetrait_name_hash() => __pbn__trait_name_hash != null;
        public void Resettrait_name_hash() => __pbn__trait_name_hash = null;

        private ulong? __pbn__trait_guid;

        [ProtoMember(22)]
        public ulong trait_guid
        {
            get { return __pbn__trait_guid ?? default; }
            set
            {
                if (trait_guid == value)
                    return;
                __pbn__trait_guid = value;
                IsChanged = true;
                OnPropertyChanged(nameof(trait_guid));
            }
        }
        public bool ShouldSerializetrait_guid() => __pbn__trait_guid != null;
        public void Resettrait_guid() => __pbn__trait_guid = null;

        /// <summary>
        /// Follows the same 32-bit/64-bit pairing as the trait fields, under tags 23 and 24.
        /// </summary>
        private uint? __pbn__bit_name_hash;

        [ProtoMember(23)]
        public uint bit_name_hash
        {
            get { return __pbn__bit_name_hash ?? 0U; }
            set
            {
                if (bit_name_hash == value)
                    return;
                __pbn__bit_name_hash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(bit_name_hash));
            }
        }
        public bool ShouldSerializebit_name_hash() => __pbn__bit_name_hash != null;
        public void Resetbit_name_hash() => __pbn__bit_name_hash = null;

        private ulong? __pbn__bit_guid;

        [ProtoMember(24)]
        public ulong bit_guid
        {
            get { return __pbn__bit_guid ?? default; }
            set
            {
                if (bit_guid == value)
                    return;
                __pbn__bit_guid = value;
                IsChanged = true;
                OnPropertyChanged(nameof(bit_guid));
            }
        }
        public bool ShouldSerializebit_guid() => __pbn__bit_guid != null;
        public void Resetbit_guid() => __pbn__bit_guid = null;

        /// <summary>
        /// The two catalog keys (tags 25 and 26) are independent uints. Each reads as 0U when
        /// absent, and neither setter touches the other.
        /// </summary>
        private uint? __pbn__catalog_name_key;

        [ProtoMember(25)]
        public uint catalog_name_key
        {
            get { return __pbn__catalog_name_key ?? 0U; }
            set
            {
                if (catalog_name_key == value)
                    return;
                __pbn__catalog_name_key = value;
                IsChanged = true;
                OnPropertyChanged(nameof(catalog_name_key));
            }
        }
        public bool ShouldSerializecatalog_name_key() => __pbn__catalog_name_key != null;
        public void Resetcatalog_name_key() => __pbn__catalog_name_key = null;

        private uint? __pbn__catalog_description_key;

        [ProtoMember(26)]
        public uint catalog_description_key
        {
            get { return __pbn__catalog_description_key ?? 0U; }
            set
            {
                if (catalog_description_key == value)
                    return;
                __pbn__catalog_description_key = value;
                IsChanged = true;
                OnPropertyChanged(nameof(catalog_description_key));
            }
        }
        public bool ShouldSerializecatalog_description_key() => __pbn__catalog_description_key != null;
        public void Resetcatalog_description_key() => __pbn__catalog_description_key = null;

        /// <summary>
        /// Follows the same null-versus-"" presence rule as the other strings. Assigning "" marks
        /// the field present and causes it to be serialized.
        /// </summary>
        private string __pbn__custom_name;

        [ProtoMember(27)]
        [DefaultValue("")]
        public string custom_name
        {
            get { return __pbn__custom_name ?? ""; }
            set
            {
                if (string.Equals(__pbn__custom_name, value, StringComparison.Ordinal))
                    return;
                __pbn__custom_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(custom_name));
            }
        }
        public bool ShouldSerializecustom_name() => __pbn__custom_name != null;
        public void Resetcustom_name() => __pbn__custom_name = null;

        /// <summary>
        /// custom_description is independent of custom_name. Resetting one leaves the other's
        /// presence unchanged.
        /// </summary>
        private string __pbn__custom_description;

        [ProtoMember(28)]
        [DefaultValue("")]
        public string custom_description
        {
            get { return __pbn__custom_description ?? ""; }
            set
            {
                if (string.Equals(__pbn__custom_description, value, StringComparison.Ordinal))
                    return;
                __pbn__custom_description = value;
                IsChanged = true;
                OnPropertyChanged(nameof(custom_description));
            }
        }
        public bool ShouldSerializecustom_description() => __pbn__custom_description != null;
        public void Resetcustom_description() => __pbn__custom_description = null;

        /// <summary>
        /// Holds a 64-bit value under tag 29. An assignment is ignored only when it equals the
        /// current getter result, including 0 on an absent field.
        /// </summary>
        private ulong? __pbn__career_uid;

        [ProtoMember(29)]
        public ulong career_uid
        {
            get { return __pbn__career_uid ?? default; }
            set
            {
                if (career_uid == value)
                    return;
                __pbn__career_uid = value;
                IsChanged = true;
                OnPropertyChanged(nameof(career_uid));
            }
        }
        public bool ShouldSerializecareer_uid() => __pbn__career_uid != null;
        public void Resetcareer_uid() => __pbn__career_uid = null;

        /// <summary>
        /// memory_id (ulong) and memory_string_hash (uint, tag 31) are tracked separately, so
        /// either can be present without the other.
        /// </summary>
        private ulong? __pbn__memory_id;

        [ProtoMember(30)]
        public ulong memory_id
        {
            get { return __pbn__memory_id ?? default; }
            set
            {
                if (memory_id == value)
                    return;
                __pbn__memory_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(memory_id));
            }
        }
        public bool ShouldSerializememory_id() => __pbn__memory_id != null;
        public void Resetmemory_id() => __pbn__memory_id = null;

        private uint? __pbn__memory_string_hash;

        [ProtoMember(31)]
        public uint memory_string_hash
        {
            get { return __pbn__memory_string_hash ?? 0U; }
            set
            {
                if (memory_string_hash == value)
                    return;
                __pbn__memory_string_hash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(memory_string_hash));
            }
        }
        public bool ShouldSerializememory_string_hash() => __pbn__memory_string_hash != null;
        public void Resetmemory_string_hash() => __pbn__memory_string_hash = null;

        /// <summary>
        /// Uses tag 32. The text is stored verbatim, and setter comparison is ordinal, so any
        /// change in characters or case counts as a change.
        /// </summary>
        private string __pbn__raw_text;

        [ProtoMember(32)]
        [DefaultValue("")]
        public string raw_text
        {
            get { return __pbn__raw_text ?? ""; }
            set
            {
                if (string.Equals(__pbn__raw_text, value, StringComparison.Ordinal))
                    return;
                __pbn__raw_text = value;
                IsChanged = true;
                OnPropertyChanged(nameof(raw_text));
            }
        }
        public bool ShouldSerializeraw_text() => __pbn__raw_text != null;
        public void Resetraw_text() => __pbn__raw_text = null;

        /// <summary>
        /// Like text_string, this is a nested message reference where null means absent, with no
        /// ShouldSerialize or Reset pair. Equality depends on LocalizedDateAndTimeData's Equals.
        /// </summary>
        private LocalizedDateAndTimeData date_and_time_;

        [ProtoMember(33)]
        public LocalizedDateAndTimeData date_and_time
        {
            get { return date_and_time_; }
            set
            {
                // Replacing the reference with one that object.Equals reports as equal returns
                // early. Edits inside the held object do not mark this token changed.
                if (object.Equals(date_and_time_, value))
                    return;
                date_and_time_ = value;
                IsChanged = true;
                OnPropertyChanged(nameof(date_and_time));
            }
        }

        /// <summary>
        /// readonly and created once, so the list itself is never null and never replaced.
        /// </summary>
        private readonly List<SubTokenData> _sim_list = new List<SubTokenData>();

        /// <summary>
        /// This property has only a getter, so protobuf-net fills the existing list by adding items
        /// during deserialization. Reading into an object that already holds entries appends to
        /// them. Adding or removing entries does not set IsChanged or call OnPropertyChanged here.
        /// </summary>
        [ProtoMember(34)]
        public List<SubTokenData> sim_list => _sim_list;

        /// <summary>
        /// The named values 0, 4096 and 8192 use distinct bits. Because the enum has no Flags
        /// attribute, a combined value turns into a number rather than names when converted to a
        /// string.
        /// </summary>
        [ProtoContract]
        public enum GenderFlags
        {
            GENDER_NEUTRAL = 0,
            GENDER_MALE = 4096,
            GENDER_FEMALE = 8192,
        }

        /// <summary>
        /// Nothing in this class reads type to decide which fields apply. It is stored and
        /// serialized like any other member, and INVALID is the state of a fresh object.
        /// </summary>
        [ProtoContract]
        public enum TokenType
        {
            INVALID = 0,
            SIM = 1,
            STRING = 2,
            RAW_TEXT = 3,
            NUMBER = 4,
            OBJECT = 5,
            DATE_AND_TIME = 6,
            RICHDATA = 7,
            STRING_LIST = 8,
            SIM_LIST = 9
        }

        /// <summary>
        /// This is the element type of sim_list. It holds only a person-related subset of the outer
        /// fields under its own tag numbers 1 to 8, so tags do not match the outer class:
        /// packed_pronouns is 7 here but 36 outside. It reuses the outer TokenType and GenderFlags
        /// enums.
        /// </summary>
        [ProtoContract]
        public class SubTokenData : ViewModelBase, IExtensible
        {
            /// <summary>
            /// Each list entry has its own extension store, so unknown fields inside each item
            /// round-trip independently of the outer token's fields.
            /// </summary>
            private IExtension __pbn__extensionData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// As in the outer class, this is required and non-nullable, and it starts at INVALID.
            /// </summary>
            private TokenType type_;

            [ProtoMember(1, IsRequired = true)]
            public TokenType type
            {
                get { return type_; }
                set
                {
                    if (object.Equals(type_, value))
                        return;
                    type_ = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(type));
                }
            }

            /// <summary>
            /// Uses the same null-as-absent rule as the outer first_name. Assigning "" makes it
            /// present, and assigning null clears it.
            /// </summary>
            private string __pbn__first_name;

            [ProtoMember(2)]
            [DefaultValue("")]
            public string first_name
            {
                get { return __pbn__first_name ?? ""; }
                set
                {
                    if (string.Equals(__pbn__first_name, value, StringComparison.Ordinal))
                        return;
                    __pbn__first_name = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(first_name));
                }
            }
            public bool ShouldSerializefirst_name() => __pbn__first_name != null;
            public void Resetfirst_name() => __pbn__first_name = null;

            private string __pbn__last_name;

            [ProtoMember(3)]
            [DefaultValue("")]
            public string last_name
            {
                get { return __pbn__last_name ?? ""; }
                set
                {
                    if (string.Equals(__pbn__last_name, value, StringComparison.Ordinal))
                        return;
                    __pbn__last_name = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(last_name));
                }
            }
            public bool ShouldSerializelast_name() => __pbn__last_name != null;
            public void Resetlast_name() => __pbn__last_name = null;

            /// <summary>
            /// When absent, this reads as 0U. Assigning 0 to an absent key leaves it absent, the
            /// same as in the outer class.
            /// </summary>
            private uint? __pbn__full_name_key;

            [ProtoMember(4)]
            public uint full_name_key
            {
                get { return __pbn__full_name_key ?? 0U; }
                set
                {
                    if (full_name_key == value)
                        return;
                    __pbn__full_name_key = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(full_name_key));
                }
            }
            public bool ShouldSerializefull_name_key() => __pbn__full_name_key != null;
            public void Resetfull_name_key() => __pbn__full_name_key = null;

            /// <summary>
            /// Absent and false read alike. ShouldSerializeis_female is the only way to tell
            /// whether a value was supplied for this entry.
            /// </summary>
            private bool? __pbn__is_female;

            [ProtoMember(5)]
            public bool is_female
            {
                get { return __pbn__is_female ?? false; }
                set
                {
                    if (is_female == value)
                        return;
                    __pbn__is_female = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(is_female));
                }
            }
            public bool ShouldSerializeis_female() => __pbn__is_female != null;
            public void Resetis_female() => __pbn__is_female = null;

            /// <summary>
            /// Tag 6 here rather than the outer 35. It falls back to GENDER_NEUTRAL, so assigning
            /// GENDER_NEUTRAL to an absent field does nothing.
            /// </summary>
            private GenderFlags? __pbn__gender_flags;

            [ProtoMember(6)]
            [DefaultValue(GenderFlags.GENDER_NEUTRAL)]
            public GenderFlags gender_flags
            {
                get { return __pbn__gender_flags ?? GenderFlags.GENDER_NEUTRAL; }
                set
                {
                    if (gender_flags == value)
                        return;
                    __pbn__gender_flags = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(gender_flags));
                }
            }
            public bool ShouldSerializegender_flags() => __pbn__gender_flags != null;
            public void Resetgender_flags() => __pbn__gender_flags = null;

            /// <summary>
            /// Uses tag 7. The string is stored without interpretation, and an explicit "" is
            /// serialized because it is not null.
            /// </summary>
            private string __pbn__packed_pronouns;

            [ProtoMember(7)]
            [DefaultValue("")]
            public string packed_pronouns
            {
                get { return __pbn__packed_pronouns ?? ""; }
                set
                {
                    if (string.Equals(__pbn__packed_pronouns, value, StringComparison.Ordinal))
                        return;
                    __pbn__packed_pronouns = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(packed_pronouns));
                }
            }
            public bool ShouldSerializepacked_pronouns() => __pbn__packed_pronouns != null;
            public void Resetpacked_pronouns() => __pbn__packed_pronouns = null;

            /// <summary>
            /// Uses tag 8, a plain uint with no enum. It reads as 0U when absent.
            /// </summary>
            private uint? __pbn__age_flags;

            [ProtoMember(8)]
            public uint age_flags
            {
                get { return __pbn__age_flags ?? 0U; }
                set
                {
                    if (age_flags == value)
                        return;
                    __pbn__age_flags = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(age_flags));
                }
            }
            /// <summary>
            /// As with every ResetX method here, this clears presence without setting IsChanged or
            /// raising a notification, so UI bound to age_flags is not told of the change.
            /// </summary>
            public bool ShouldSerializeage_flags() => __pbn__age_flags != null;
            public void Resetage_flags() => __pbn__age_flags = null;
        }
    }
}
