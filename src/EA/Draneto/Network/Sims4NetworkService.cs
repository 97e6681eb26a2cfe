/*
 * Defines protobuf-net message contracts that also act as bindable view models: each class derives
 * from ViewModelBase and implements IExtensible, so wire fields without a matching member are
 * kept. Most fields live in a nullable or reference backing field whose null means the field is
 * absent. The public property reads that field with a default substituted. The setter skips equal
 * values; otherwise it stores the value, sets IsChanged and raises OnPropertyChanged. Paired
 * ShouldSerializeX and ResetX methods expose and clear that presence. protobuf-net does the
 * encoding from the ProtoMember tags and the ShouldSerialize methods, and the classes share no
 * state with one another.
 */
#region Imported types

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using SolneNia.ViewModels;
using ProtoBuf;
using System.Collections.Generic;
using EA.Draneto.Network;

#endregion

#pragma warning disable CS1591

namespace EA.Draneto.Network
{
    /// <summary>
    /// Carries sixteen tagged fields: three ulong ids, two uint codes, several strings, a raw byte
    /// array, a nested TrayMetadata and two enums. Each ProtoMember number is the field's identity
    /// on the wire, so renumbering a tag breaks compatibility with anything encoded with the
    /// existing numbers.
    /// </summary>
    [ProtoContract]
    public class ExchangeWWCEMessage : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds wire fields that no ProtoMember here matches, so they survive a read-then-write
        /// round trip. It stays null until protobuf-net asks for it with createIfMissing set to
        /// true.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// GetExtensionObject creates the store lazily through the ref parameter, so this field
        /// stays the only owner of the extension data for this instance.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null means tag 1 was never set or read. A stored 0 differs from null, because it makes
        /// ShouldSerializerequestid return true and the tag gets written.
        /// </summary>
        private ulong? __pbn__requestid;
        [ProtoMember(1)]
        public ulong requestid
        {
            // An absent value reads as 0, so only ShouldSerializerequestid can tell absence apart
            // from an explicit zero.
            get { return __pbn__requestid ?? default(ulong); }
            set
            {
                // Compares against the getter, not the backing field. On a fresh instance,
                // assigning 0 sees 0 == 0 and returns, so the field stays null and tag 1 is not
                // written. After assigning 5, assigning 0 stores 0 and the tag is written.
                if (requestid == value)
                    return;
                __pbn__requestid = value;
                // Code in this class only ever sets IsChanged to true; nothing here clears it.
                IsChanged = true;
                // The property name is passed as a literal, so it has to be edited along with the
                // property or bindings will listen for a name that is never raised.
                OnPropertyChanged("requestid");
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize plus the member name by convention and uses it to
        /// decide whether to write the member, so the suffix must match the property name exactly.
        /// </summary>
        public bool ShouldSerializerequestid() => __pbn__requestid != null;
        /// <summary>
        /// Clears presence on the backing field directly, so unlike the setter it neither sets
        /// IsChanged nor raises a property-changed notification.
        /// </summary>
        public void Resetrequestid() => __pbn__requestid = null;

        private ulong? __pbn__reporter_nucleusid;
        [ProtoMember(2)]
        public ulong reporter_nucleusid
        {
            get { return __pbn__reporter_nucleusid ?? default(ulong); }
            set
            {
                // Uses the same getter comparison as requestid, so assigning 0 to an unset field
                // leaves tag 2 absent.
                if (reporter_nucleusid == value)
                    return;
                __pbn__reporter_nucleusid = value;
                IsChanged = true;
                OnPropertyChanged("reporter_nucleusid");
            }
        }
        public bool ShouldSerializereporter_nucleusid() => __pbn__reporter_nucleusid != null;
        public void Resetreporter_nucleusid() => __pbn__reporter_nucleusid = null;

        private ulong? __pbn__reported_nucleusid;
        [ProtoMember(3)]
        public ulong reported_nucleusid
        {
            get { return __pbn__reported_nucleusid ?? default(ulong); }
            set
            {
                // Assigning 0 before any other value is a no-op for the same reason, and tag 3
                // then stays unwritten.
                if (reported_nucleusid == value)
                    return;
                __pbn__reported_nucleusid = value;
                IsChanged = true;
                OnPropertyChanged("reported_nucleusid");
            }
        }
        public bool ShouldSerializereported_nucleusid() => __pbn__reported_nucleusid != null;
        public void Resetreported_nucleusid() => __pbn__reported_nucleusid = null;

        private uint? __pbn__offense_field;
        [ProtoMember(4)]
        public uint offense_field
        {
            // An absent code reads as 0, the same as an explicit zero, until
            // ShouldSerializeoffense_field is checked.
            get { return __pbn__offense_field ?? default(uint); }
            set
            {
                if (offense_field == value)
                    return;
                __pbn__offense_field = value;
                IsChanged = true;
                OnPropertyChanged("offense_field");
            }
        }
        public bool ShouldSerializeoffense_field() => __pbn__offense_field != null;
        public void Resetoffense_field() => __pbn__offense_field = null;

        private string __pbn__offense_description;
        /// <summary>
        /// Declares "" as the default, which matches what the getter returns when the backing field
        /// is null.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(5)]
        public string offense_description
        {
            // A missing string and an empty one both read as "", and
            // ShouldSerializeoffense_description is what separates them.
            get { return __pbn__offense_description ?? ""; }
            set
            {
                // Unlike the value-type setters, this compares the raw backing field. On a fresh
                // instance, "" differs from null, so "" is stored, IsChanged is set and tag 5
                // becomes present. Assigning null to a set field stores null, which clears
                // presence like Resetoffense_description but with change tracking and a
                // notification. Ordinal comparison means "abc" to "ABC" counts as a change.
                if (string.Equals(__pbn__offense_description, value, System.StringComparison.Ordinal))
                    return;
                __pbn__offense_description = value;
                IsChanged = true;
                OnPropertyChanged("offense_description");
            }
        }
        public bool ShouldSerializeoffense_description() => __pbn__offense_description != null;
        public void Resetoffense_description() => __pbn__offense_description = null;

        private string __pbn__content_uuid;
        [DefaultValue("")]
        [ProtoMember(6)]
        public string content_uuid
        {
            // Reads as "" when absent, so callers never see null from this property.
            get { return __pbn__content_uuid ?? ""; }
            set
            {
                // Assigning "" to an unset field marks tag 6 present, because the null backing
                // field is compared and not the "" the getter shows.
                if (string.Equals(__pbn__content_uuid, value, System.StringComparison.Ordinal))
                    return;
                __pbn__content_uuid = value;
                IsChanged = true;
                OnPropertyChanged("content_uuid");
            }
        }
        public bool ShouldSerializecontent_uuid() => __pbn__content_uuid != null;
        public void Resetcontent_uuid() => __pbn__content_uuid = null;

        private uint? __pbn__content_type;
        [ProtoMember(7)]
        public uint content_type
        {
            // The same uint pattern as offense_field: absent reads as 0, and assigning 0 first is
            // skipped.
            get { return __pbn__content_type ?? default(uint); }
            set
            {
                if (content_type == value)
                    return;
                __pbn__content_type = value;
                IsChanged = true;
                OnPropertyChanged("content_type");
            }
        }
        public bool ShouldSerializecontent_type() => __pbn__content_type != null;
        public void Resetcontent_type() => __pbn__content_type = null;

        /// <summary>
        /// Needs no nullable wrapper, because a null array already means absent.
        /// </summary>
        private byte[] __pbn__comment_id;
        [ProtoMember(8)]
        public byte[] comment_id
        {
            // Returns the stored array itself, or null when absent; no empty array is substituted,
            // so callers must handle null.
            get { return __pbn__comment_id; }
            set
            {
                // The static object.Equals compares arrays by reference. A new array holding the
                // same bytes counts as a change, while editing the stored array in place raises
                // nothing and leaves IsChanged untouched.
                if (object.Equals(__pbn__comment_id, value))
                    return;
                __pbn__comment_id = value;
                IsChanged = true;
                OnPropertyChanged("comment_id");
            }
        }
        /// <summary>
        /// Presence only checks for null, so an empty array still counts as present.
        /// </summary>
        public bool ShouldSerializecomment_id() => __pbn__comment_id != null;
        public void Resetcomment_id() => __pbn__comment_id = null;

        private string __pbn__reporter_persona;
        [DefaultValue("")]
        [ProtoMember(9)]
        public string reporter_persona
        {
            get { return __pbn__reporter_persona ?? ""; }
            set
            {
                // As with every string setter here, null and "" are distinct when deciding whether
                // anything changed.
                if (string.Equals(__pbn__reporter_persona, value, System.StringComparison.Ordinal))
                    return;
                __pbn__reporter_persona = value;
                IsChanged = true;
                OnPropertyChanged("reporter_persona");
            }
        }
        public bool ShouldSerializereporter_persona() => __pbn__reporter_persona != null;
        public void Resetreporter_persona() => __pbn__reporter_persona = null;

        private string __pbn__reported_persona;
        [DefaultValue("")]
        [ProtoMember(10)]
        public string reported_persona
        {
            get { return __pbn__reported_persona ?? ""; }
            set
            {
                // Assigning null after a value was set stores null, so tag 10 drops out of the
                // output while a change is still reported.
                if (string.Equals(__pbn__reported_persona, value, System.StringComparison.Ordinal))
                    return;
                __pbn__reported_persona = value;
                IsChanged = true;
                OnPropertyChanged("reported_persona");
            }
        }
        public bool ShouldSerializereported_persona() => __pbn__reported_persona != null;
        public void Resetreported_persona() => __pbn__reported_persona = null;

        /// <summary>
        /// Has no ShouldSerialize or Reset pair, so protobuf-net decides presence by the reference
        /// alone: it writes tag 11 when the value is non-null and skips it when null.
        /// </summary>
        private TrayMetadata _content_metadata;
        [ProtoMember(11)]
        public TrayMetadata content_metadata
        {
            // Returns null when absent; no default TrayMetadata instance is created.
            get { return _content_metadata; }
            set
            {
                // object.Equals returns true for the same reference or for two nulls, and
                // otherwise calls TrayMetadata's own Equals. Whether a distinct but equal instance
                // is skipped therefore depends on that type.
                if (object.Equals(_content_metadata, value))
                    return;
                _content_metadata = value;
                IsChanged = true;
                OnPropertyChanged("content_metadata");
            }
        }

        private string __pbn__locale;
        [DefaultValue("")]
        [ProtoMember(12)]
        public string locale
        {
            get { return __pbn__locale ?? ""; }
            set
            {
                // Uses ordinal comparison, so locale strings that differ only in case are stored
                // as a change.
                if (string.Equals(__pbn__locale, value, System.StringComparison.Ordinal))
                    return;
                __pbn__locale = value;
                IsChanged = true;
                OnPropertyChanged("locale");
            }
        }
        public bool ShouldSerializelocale() => __pbn__locale != null;
        public void Resetlocale() => __pbn__locale = null;

        private ulong? __pbn__bio_persona_id;
        [ProtoMember(13)]
        public ulong bio_persona_id
        {
            get { return __pbn__bio_persona_id ?? default(ulong); }
            set
            {
                // Assigning 0 to an unset field is skipped and leaves tag 13 absent.
                if (bio_persona_id == value)
                    return;
                __pbn__bio_persona_id = value;
                IsChanged = true;
                OnPropertyChanged("bio_persona_id");
            }
        }
        public bool ShouldSerializebio_persona_id() => __pbn__bio_persona_id != null;
        public void Resetbio_persona_id() => __pbn__bio_persona_id = null;

        private string __pbn__reporter_platform;
        [DefaultValue("")]
        [ProtoMember(14)]
        public string reporter_platform
        {
            get { return __pbn__reporter_platform ?? ""; }
            set
            {
                // Uses the same raw-field comparison as the other strings, so "" on a fresh
                // instance makes tag 14 present.
                if (string.Equals(__pbn__reporter_platform, value, System.StringComparison.Ordinal))
                    return;
                __pbn__reporter_platform = value;
                IsChanged = true;
                OnPropertyChanged("reporter_platform");
            }
        }
        public bool ShouldSerializereporter_platform() => __pbn__reporter_platform != null;
        public void Resetreporter_platform() => __pbn__reporter_platform = null;

        /// <summary>
        /// Null means tag 15 is absent; any stored enum member, including unknown_category, makes
        /// it present.
        /// </summary>
        private PetitionCategory? __pbn__petition_category;
        [DefaultValue(PetitionCategory.unknown_category)]
        [ProtoMember(15)]
        public PetitionCategory petition_category
        {
            // Absent reads as unknown_category, the member also named in DefaultValue. Setting
            // unknown_category on an unset field is therefore a no-op and the tag stays absent.
            get { return __pbn__petition_category ?? PetitionCategory.unknown_category; }
            set
            {
                if (petition_category == value)
                    return;
                __pbn__petition_category = value;
                IsChanged = true;
                OnPropertyChanged("petition_category");
            }
        }
        public bool ShouldSerializepetition_category() => __pbn__petition_category != null;
        public void Resetpetition_category() => __pbn__petition_category = null;

        private PetitionContentType? __pbn__petition_content_type;
        [DefaultValue(PetitionContentType.unknown_type)]
        [ProtoMember(16)]
        public PetitionContentType petition_content_type
        {
            // Absent reads as unknown_type. As with petition_category, that member cannot be made
            // present on a fresh instance by assignment alone.
            get { return __pbn__petition_content_type ?? PetitionContentType.unknown_type; }
            set
            {
                // On a fresh instance, unknown_type equals the fallback and returns early. Any
                // other member is stored and marks tag 16 present.
                if (petition_content_type == value)
                    return;
                __pbn__petition_content_type = value;
                IsChanged = true;
                OnPropertyChanged("petition_content_type");
            }
        }
        public bool ShouldSerializepetition_content_type() => __pbn__petition_content_type != null;
        public void Resetpetition_content_type() => __pbn__petition_content_type = null;
    }
}

namespace EA.Draneto.Network
{
    /// <summary>
    /// Carries three fields, a bool and a uuid string and a uint type, under its own tags 1 to 3.
    /// Tags are scoped per message, so content_uuid is tag 2 here but tag 6 in ExchangeWWCEMessage.
    /// </summary>
    [ProtoContract]
    public class ExchangeWWCEHideMessage : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each message class keeps its own extension store, and unknown fields stay with the
        /// instance they were read into.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private bool? __pbn__hide;
        [ProtoMember(1)]
        public bool hide
        {
            // An absent flag reads as false.
            get { return __pbn__hide ?? default(bool); }
            set
            {
                // On a fresh instance, hide = false returns early and tag 1 is not written.
                // Setting true and then false stores an explicit false that is written.
                if (hide == value)
                    return;
                __pbn__hide = value;
                IsChanged = true;
                OnPropertyChanged("hide");
            }
        }
        public bool ShouldSerializehide() => __pbn__hide != null;
        public void Resethide() => __pbn__hide = null;

        private string __pbn__content_uuid;
        [DefaultValue("")]
        [ProtoMember(2)]
        public string content_uuid
        {
            get { return __pbn__content_uuid ?? ""; }
            set
            {
                // Compares the raw field, so assigning "" records presence here too.
                if (string.Equals(__pbn__content_uuid, value, System.StringComparison.Ordinal))
                    return;
                __pbn__content_uuid = value;
                IsChanged = true;
                OnPropertyChanged("content_uuid");
            }
        }
        public bool ShouldSerializecontent_uuid() => __pbn__content_uuid != null;
        public void Resetcontent_uuid() => __pbn__content_uuid = null;

        private uint? __pbn__content_type;
        [ProtoMember(3)]
        public uint content_type
        {
            get { return __pbn__content_type ?? default(uint); }
            set
            {
                // Assigning 0 first is skipped; any nonzero code is stored and marks tag 3
                // present.
                if (content_type == value)
                    return;
                __pbn__content_type = value;
                IsChanged = true;
                OnPropertyChanged("content_type");
            }
        }
        public bool ShouldSerializecontent_type() => __pbn__content_type != null;
        public void Resetcontent_type() => __pbn__content_type = null;
    }

    /// <summary>
    /// Carries a single persona string under tag 1.
    /// </summary>
    [ProtoContract]
    public class ExchangeWWCEKickMessage : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private string __pbn__persona;
        [DefaultValue("")]
        [ProtoMember(1)]
        public string persona
        {
            get { return __pbn__persona ?? ""; }
            set
            {
                // Assigning null clears presence but still sets IsChanged and notifies, while
                // Resetpersona does neither.
                if (string.Equals(__pbn__persona, value, System.StringComparison.Ordinal))
                    return;
                __pbn__persona = value;
                IsChanged = true;
                OnPropertyChanged("persona");
            }
        }
        public bool ShouldSerializepersona() => __pbn__persona != null;
        public void Resetpersona() => __pbn__persona = null;
    }

    /// <summary>
    /// Carries two guid strings, an operation result enum and two uint codes, under tags 1 to 5.
    /// </summary>
    [ProtoContract]
    public class ExchangeWWCEResponse : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private string __pbn__petition_guid;
        [DefaultValue("")]
        [ProtoMember(1)]
        public string petition_guid
        {
            get { return __pbn__petition_guid ?? ""; }
            set
            {
                // Uses ordinal comparison, so guid strings that differ only in letter case count
                // as different values.
                if (string.Equals(__pbn__petition_guid, value, System.StringComparison.Ordinal))
                    return;
                __pbn__petition_guid = value;
                IsChanged = true;
                OnPropertyChanged("petition_guid");
            }
        }
        public bool ShouldSerializepetition_guid() => __pbn__petition_guid != null;
        public void Resetpetition_guid() => __pbn__petition_guid = null;

        /// <summary>
        /// Null means tag 2 is absent.
        /// </summary>
        private WWCEOpResult? __pbn__op_result;
        [DefaultValue(WWCEOpResult.WWCE_OP_RESULT_SUCCESS)]
        [ProtoMember(2)]
        public WWCEOpResult op_result
        {
            // An absent result reads as WWCE_OP_RESULT_SUCCESS. For example, a message parsed with
            // no tag 2 reports success, and only ShouldSerializeop_result returning false shows
            // that nothing was sent.
            get { return __pbn__op_result ?? WWCEOpResult.WWCE_OP_RESULT_SUCCESS; }
            set
            {
                // Assigning WWCE_OP_RESULT_SUCCESS on a fresh instance returns early, so the
                // encoded response omits tag 2. Reading it back through this class still yields
                // success from the getter fallback.
                if (op_result == value)
                    return;
                __pbn__op_result = value;
                IsChanged = true;
                OnPropertyChanged("op_result");
            }
        }
        public bool ShouldSerializeop_result() => __pbn__op_result != null;
        public void Resetop_result() => __pbn__op_result = null;

        private string __pbn__content_guid;
        [DefaultValue("")]
        [ProtoMember(3)]
        public string content_guid
        {
            get { return __pbn__content_guid ?? ""; }
            set
            {
                if (string.Equals(__pbn__content_guid, value, System.StringComparison.Ordinal))
                    return;
                __pbn__content_guid = value;
                IsChanged = true;
                OnPropertyChanged("content_guid");
            }
        }
        public bool ShouldSerializecontent_guid() => __pbn__content_guid != null;
        public void Resetcontent_guid() => __pbn__content_guid = null;

        private uint? __pbn__content_type;
        [ProtoMember(4)]
        public uint content_type
        {
            get { return __pbn__content_type ?? default(uint); }
            set
            {
                // The same uint pattern: absent reads as 0, and assigning 0 first is skipped.
                if (content_type == value)
                    return;
                __pbn__content_type = value;
                IsChanged = true;
                OnPropertyChanged("content_type");
            }
        }
        public bool ShouldSerializecontent_type() => __pbn__content_type != null;
        public void Resetcontent_type() => __pbn__content_type = null;

        private uint? __pbn__petition_code;
        [ProtoMember(5)]
        public uint petition_code
        {
            get { return __pbn__petition_code ?? default(uint); }
            set
            {
                // Assigning 0 to an unset code leaves tag 5 absent, so an explicit zero code is
                // only written after some other value was set.
                if (petition_code == value)
                    return;
                __pbn__petition_code = value;
                IsChanged = true;
                OnPropertyChanged("petition_code");
            }
        }
        public bool ShouldSerializepetition_code() => __pbn__petition_code != null;
        public void Resetpetition_code() => __pbn__petition_code = null;
    }

    /// <summary>
    /// Carries an id, a repeated list of CTDDescription entries and a bool flag.
    /// </summary>
    [ProtoContract]
    public class UGCShare : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__id;
        [ProtoMember(1)]
        public ulong id
        {
            get { return __pbn__id ?? default(ulong); }
            set
            {
                // Assigning 0 before any other value is skipped, and tag 1 stays unwritten.
                if (id == value)
                    return;
                __pbn__id = value;
                IsChanged = true;
                OnPropertyChanged("id");
            }
        }
        public bool ShouldSerializeid() => __pbn__id != null;
        public void Resetid() => __pbn__id = null;

        /// <summary>
        /// Being get-only, the list is filled in place by protobuf-net during reading rather than
        /// replaced. It is created eagerly, so it is never null, and an empty list writes nothing
        /// for tag 2. Adding or removing items goes straight to List, so neither IsChanged nor a
        /// notification is raised.
        /// </summary>
        [ProtoMember(2)]
        public List<CTDDescription> ctd_details { get; } = new List<CTDDescription>();

        private bool? __pbn__pf_check;
        /// <summary>
        /// Declares false as the default, matching the getter fallback; assigning false to an unset
        /// field is skipped.
        /// </summary>
        [DefaultValue(false)]
        [ProtoMember(3)]
        public bool pf_check
        {
            get { return __pbn__pf_check ?? default(bool); }
            set
            {
                if (pf_check == value)
                    return;
                __pbn__pf_check = value;
                IsChanged = true;
                OnPropertyChanged("pf_check");
            }
        }
        public bool ShouldSerializepf_check() => __pbn__pf_check != null;
        public void Resetpf_check() => __pbn__pf_check = null;

        /// <summary>
        /// Each entry pairs two enums, each with an uninitialized member as its fallback.
        /// CTD_VAL_UNINTIALIZED is the member's actual name and has to be written exactly so.
        /// </summary>
        [ProtoContract]
        public class CTDDescription : ViewModelBase, global::ProtoBuf.IExtensible
        {
            private ProtoBuf.IExtension __pbn__extensionData;
            ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private CTDValue? __pbn__value;
            [DefaultValue(CTDValue.CTD_VAL_UNINTIALIZED)]
            [ProtoMember(1)]
            public CTDValue value
            {
                // An absent value reads as CTD_VAL_UNINTIALIZED, so setting that member on a fresh
                // entry leaves tag 1 absent.
                get { return __pbn__value ?? CTDValue.CTD_VAL_UNINTIALIZED; }
                set
                {
                    // this.value is required because the bare name value inside a setter is the
                    // incoming argument. Written as value == value, the test would always be true
                    // and every assignment would be skipped.
                    if (this.value == value)
                        return;
                    __pbn__value = value;
                    IsChanged = true;
                    OnPropertyChanged("value");
                }
            }
            public bool ShouldSerializevalue() => __pbn__value != null;
            public void Resetvalue() => __pbn__value = null;

            private CTDCategory? __pbn__category;
            [DefaultValue(CTDCategory.CTD_CATEGORY_UNINITIALIZED)]
            [ProtoMember(2)]
            public CTDCategory category
            {
                // An absent category reads as CTD_CATEGORY_UNINITIALIZED, and assigning that
                // member first is a no-op.
                get { return __pbn__category ?? CTDCategory.CTD_CATEGORY_UNINITIALIZED; }
                set
                {
                    if (category == value)
                        return;
                    __pbn__category = value;
                    IsChanged = true;
                    OnPropertyChanged("category");
                }
            }
            public bool ShouldSerializecategory() => __pbn__category != null;
            public void Resetcategory() => __pbn__category = null;
        }
    }

    /// <summary>
    /// Carries two ulong ids and two name strings under tags 1 to 4.
    /// </summary>
    [ProtoContract]
    public class ExchangeFetchPlayerInfoMessage : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__playerid;
        [ProtoMember(1)]
        public ulong playerid
        {
            get { return __pbn__playerid ?? default(ulong); }
            set
            {
                // Assigning 0 to an unset field is skipped, so tag 1 is only written after a
                // nonzero value or an explicit change back to 0.
                if (playerid == value)
                    return;
                __pbn__playerid = value;
                IsChanged = true;
                OnPropertyChanged("playerid");
            }
        }
        public bool ShouldSerializeplayerid() => __pbn__playerid != null;
        public void Resetplayerid() => __pbn__playerid = null;

        private string __pbn__playername;
        [DefaultValue("")]
        [ProtoMember(2)]
        public string playername
        {
            get { return __pbn__playername ?? ""; }
            set
            {
                // A null name reads as "", but assigning "" still records presence, because the
                // raw field is compared.
                if (string.Equals(__pbn__playername, value, System.StringComparison.Ordinal))
                    return;
                __pbn__playername = value;
                IsChanged = true;
                OnPropertyChanged("playername");
            }
        }
        public bool ShouldSerializeplayername() => __pbn__playername != null;
        public void Resetplayername() => __pbn__playername = null;

        private ulong? __pbn__platformplayerid;
        [ProtoMember(3)]
        public ulong platformplayerid
        {
            get { return __pbn__platformplayerid ?? default(ulong); }
            set
            {
                // Uses the same getter comparison, so a zero id is never written unless presence
                // was set earlier.
                if (platformplayerid == value)
                    return;
                __pbn__platformplayerid = value;
                IsChanged = true;
                OnPropertyChanged("platformplayerid");
            }
        }
        public bool ShouldSerializeplatformplayerid() => __pbn__platformplayerid != null;
        public void Resetplatformplayerid() => __pbn__platformplayerid = null;

        private string __pbn__platformplayername;
        [DefaultValue("")]
        [ProtoMember(4)]
        public string platformplayername
        {
            get { return __pbn__platformplayername ?? ""; }
            set
            {
                // Uses ordinal comparison, so names that differ only in case are stored as
                // changes.
                if (string.Equals(__pbn__platformplayername, value, System.StringComparison.Ordinal))
                    return;
                __pbn__platformplayername = value;
                IsChanged = true;
                OnPropertyChanged("platformplayername");
            }
        }
        public bool ShouldSerializeplatformplayername() => __pbn__platformplayername != null;
        public void Resetplatformplayername() => __pbn__platformplayername = null;
    }

    /// <summary>
    /// Carries a persona string, two ulong ids and a descriptor string under tags 1 to 4.
    /// </summary>
    [ProtoContract]
    public class SocialId : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private string __pbn__persona;
        [DefaultValue("")]
        [ProtoMember(1)]
        public string persona
        {
            get { return __pbn__persona ?? ""; }
            set
            {
                if (string.Equals(__pbn__persona, value, System.StringComparison.Ordinal))
                    return;
                __pbn__persona = value;
                IsChanged = true;
                OnPropertyChanged("persona");
            }
        }
        public bool ShouldSerializepersona() => __pbn__persona != null;
        public void Resetpersona() => __pbn__persona = null;

        private ulong? __pbn__s4guid;
        [ProtoMember(2)]
        public ulong s4guid
        {
            // An absent id reads as 0, indistinguishable from an explicit zero without
            // ShouldSerializes4guid.
            get { return __pbn__s4guid ?? default(ulong); }
            set
            {
                if (s4guid == value)
                    return;
                __pbn__s4guid = value;
                IsChanged = true;
                OnPropertyChanged("s4guid");
            }
        }
        public bool ShouldSerializes4guid() => __pbn__s4guid != null;
        public void Resets4guid() => __pbn__s4guid = null;

        private string __pbn__guid_descriptor;
        [DefaultValue("")]
        [ProtoMember(3)]
        public string guid_descriptor
        {
            get { return __pbn__guid_descriptor ?? ""; }
            set
            {
                // Assigning null to a set descriptor clears presence and still reports the change.
                if (string.Equals(__pbn__guid_descriptor, value, System.StringComparison.Ordinal))
                    return;
                __pbn__guid_descriptor = value;
                IsChanged = true;
                OnPropertyChanged("guid_descriptor");
            }
        }
        public bool ShouldSerializeguid_descriptor() => __pbn__guid_descriptor != null;
        public void Resetguid_descriptor() => __pbn__guid_descriptor = null;

        /// <summary>
        /// The camelCase member name is matched exactly by ShouldSerializenucleusId and
        /// ResetnucleusId, because protobuf-net pairs them by name.
        /// </summary>
        private ulong? __pbn__nucleusId;
        [ProtoMember(4)]
        public ulong nucleusId
        {
            get { return __pbn__nucleusId ?? default(ulong); }
            set
            {
                // Assigning 0 first is skipped and tag 4 stays absent.
                if (nucleusId == value)
                    return;
                __pbn__nucleusId = value;
                IsChanged = true;
                OnPropertyChanged("nucleusId");
            }
        }
        public bool ShouldSerializenucleusId() => __pbn__nucleusId != null;
        public void ResetnucleusId() => __pbn__nucleusId = null;
    }
}
