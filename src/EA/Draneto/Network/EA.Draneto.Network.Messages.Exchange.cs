/*
 * Defines protobuf-net message contracts for exchange requests, result lists and envelopes, each
 * also acting as a view model through ViewModelBase. Every setter follows one pattern: compare the
 * new value with the current one, return early when they are equal, otherwise store it, set
 * IsChanged and call OnPropertyChanged with the property name. Optional scalar and string fields
 * keep a nullable or null backing field, so the ShouldSerializeX and ResetX methods, which
 * protobuf-net finds by name, can tell an unset field from one holding its default. Repeated
 * fields are get-only lists that the serializer fills in place, so adding to them raises no change
 * notification. Fields read from the wire that a contract does not declare are kept in each
 * class's extension object, so they survive a round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Carries one repeated 64-bit field as an array; there is no ShouldSerialize pair, so the
    /// serializer writes whatever elements the array holds and nothing when it is null.
    /// </summary>
    [ProtoContract]
    public class ExchangeItemPrerequisites : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Storage for fields read from the wire that this contract does not declare;
        /// Extensible.GetExtensionObject creates it only when createIfMissing is true, otherwise it
        /// stays null.
        /// </summary>
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Implemented explicitly, so the extension storage is reachable only through IExtensible,
        /// which is the interface protobuf-net uses to read and write it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong[] __pbn__item;

        [ProtoMember(1)]
        public ulong[] item
        {
            get => __pbn__item;
            set
            {
                // Object.Equals on arrays compares references, so assigning a new array with
                // identical contents still counts as a change, while editing elements of the
                // current array raises nothing.
                if (Object.Equals(__pbn__item,value)) return;
                __pbn__item = value;

                // IsChanged is set before the notification, so OnPropertyChanged handlers already
                // see the object marked changed.
                IsChanged = true;
                OnPropertyChanged("item");
            }
        }
    }
    /// <summary>
    /// Fields 1, 2, 4, 5 and 6 have ShouldSerialize and Reset pairs; the message-typed fields 3, 7
    /// and 8 are simply not written while their reference is null.
    /// </summary>
    [ProtoContract]
    public class ExchangeEnvelope : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private byte[] __pbn__uuid;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public byte[] uuid
        {
            get => __pbn__uuid;
            set
            {
                // Compares against the getter, which returns the backing field unchanged, so this
                // is the same reference check used by the other array setters.
                if (Object.Equals(uuid, value)) return;
                __pbn__uuid = value;

                IsChanged = true;
                OnPropertyChanged("uuid");
            }
        }

        /// <summary>
        /// protobuf-net calls this by naming convention before writing field 1: a null array is
        /// skipped, while an empty non-null array makes it return true.
        /// </summary>
        public bool ShouldSerializeuuid() => __pbn__uuid != null;
        /// <summary>
        /// Clears the field directly instead of going through the setter, so IsChanged and
        /// OnPropertyChanged are not touched.
        /// </summary>
        public void Resetuuid() => __pbn__uuid = null;

        private string __pbn__owner;

        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValue("")]
        public string owner
        {
            // A null backing value reads as an empty string, so the getter cannot tell unset from
            // empty; ShouldSerializeowner is what distinguishes them.
            get => __pbn__owner ?? "";
            set
            {
                // Compares the raw field, not the getter: assigning "" while the field is null
                // counts as a change, stores "", marks the object changed and makes
                // ShouldSerializeowner return true.
                if (string.Equals(__pbn__owner, value, global::System.StringComparison.Ordinal)) return;
                __pbn__owner = value;

                IsChanged = true;
                OnPropertyChanged("owner");
            }
        }

        /// <summary>
        /// Returns true for "" as well as for any other non-null value, so presence follows whether
        /// owner was ever assigned, not what it contains.
        /// </summary>
        public bool ShouldSerializeowner() => __pbn__owner != null;
        public void Resetowner() => __pbn__owner = null;

        private ExchangeItemPrerequisites __pbn__product_ids;

        [ProtoMember(3)]
        public ExchangeItemPrerequisites product_ids
        {
            get => __pbn__product_ids;
            set
            {
                // Object.Equals is true for the same instance or for both null; for two different
                // instances the result depends on the Equals the nested type inherits, since it
                // does not override it.
                if (Object.Equals(__pbn__product_ids, value)) return;
                __pbn__product_ids = value;

                IsChanged = true;
                OnPropertyChanged("product_ids");
            }
        }

        private byte[] __pbn__small_thumbnail;

        [global::ProtoBuf.ProtoMember(4)]
        public byte[] small_thumbnail
        {
            get => __pbn__small_thumbnail;
            set
            {
                // Same reference comparison as uuid, so each new thumbnail array is treated as a
                // change even if its bytes match.
                if (Object.Equals(small_thumbnail, value)) return;
                __pbn__small_thumbnail = value;

                IsChanged = true;
                OnPropertyChanged("small_thumbnail");
            }
        }

        /// <summary>
        /// Only a non-null array is written; Resetsmall_thumbnail puts the field back to unset
        /// without a notification.
        /// </summary>
        public bool ShouldSerializesmall_thumbnail() => __pbn__small_thumbnail != null;
        public void Resetsmall_thumbnail() => __pbn__small_thumbnail = null;

        private byte[] __pbn__large_thumbnail;

        [global::ProtoBuf.ProtoMember(5)]
        public byte[] large_thumbnail
        {
            get => __pbn__large_thumbnail;
            set
            {
                if (Object.Equals(large_thumbnail, value)) return;
                __pbn__large_thumbnail = value;

                IsChanged = true;
                OnPropertyChanged("large_thumbnail");
            }
        }

        public bool ShouldSerializelarge_thumbnail() => __pbn__large_thumbnail != null;
        public void Resetlarge_thumbnail() => __pbn__large_thumbnail = null;

        private byte[] __pbn__payload;

        [global::ProtoBuf.ProtoMember(6)]
        public byte[] payload
        {
            get => __pbn__payload;
            set
            {
                if (Object.Equals(payload, value)) return;
                // The caller's array is stored as is, not copied, so later edits to that array
                // show through this property without raising a notification.
                __pbn__payload = value;

                IsChanged = true;
                OnPropertyChanged("payload");
            }
        }

        public bool ShouldSerializepayload() => __pbn__payload != null;
        public void Resetpayload() => __pbn__payload = null;

        private TrayMetadata __pbn__metadata;

        [ProtoMember(7)]
        public TrayMetadata metadata
        {
            get => __pbn__metadata;
            set
            {
                // A null metadata reference is not serialized; assigning null over an existing
                // value is still a change and raises the notification.
                if (Object.Equals(__pbn__metadata, value)) return;
                __pbn__metadata = value;

                IsChanged = true;
                OnPropertyChanged("metadata");
            }
        }

        private ThumbnailMessage __pbn__thumbnail_message;

        [ProtoMember(8)]
        public ThumbnailMessage thumbnail_message
        {
            get => __pbn__thumbnail_message;
            set
            {
                if (Object.Equals(__pbn__thumbnail_message, value)) return;
                __pbn__thumbnail_message = value;

                IsChanged = true;
                OnPropertyChanged("thumbnail_message");
            }
        }

        /// <summary>
        /// Nested message pairing a repeated uint field with a repeated bytes field; the class
        /// enforces no relation between the lengths or order of thumbnail_info and thumbnail_data.
        /// </summary>
        [ProtoContract]
        public class ThumbnailMessage : ViewModelBase, IExtensible
        {
            private IExtension __pbn__extensionData;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private uint[] __pbn__thumbnail_info;

            [ProtoMember(1)]
            public uint[] thumbnail_info
            {
                get => __pbn__thumbnail_info;
                set
                {
                    // Replacing the array triggers the notification, but changing elements of the
                    // current array does not.
                    if (Object.Equals(__pbn__thumbnail_info, value)) return;
                    __pbn__thumbnail_info = value;

                    IsChanged = true;
                    OnPropertyChanged("thumbnail_info");
                }
            }

            /// <summary>
            /// Get-only and created once, so the list is never null and protobuf-net appends each
            /// repeated element to it while reading; adding or removing entries bypasses IsChanged
            /// and OnPropertyChanged.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2)]
            public global::System.Collections.Generic.List<byte[]> thumbnail_data { get; } = new global::System.Collections.Generic.List<byte[]>();

        }
    }
    /// <summary>
    /// Declares no field 1, so its tags start at 2, and unlike the other contracts here its id
    /// field is required rather than optional.
    /// </summary>
    [ProtoContract]
    public class ExchangeSocialEnvelope : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// A plain ulong with no nullable wrapper or ShouldSerialize method, so there is no unset
        /// state and 0 is an ordinary value.
        /// </summary>
        private ulong __pbn__nucleusid;

        /// <summary>
        /// IsRequired makes protobuf-net write this field every time, even when it holds 0.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public ulong nucleusid
        {
            get => __pbn__nucleusid;
            set
            {
                // Value-type comparison, so assigning the current number, including 0 on a new
                // object, returns without any notification.
                if (__pbn__nucleusid == value) return;
                __pbn__nucleusid = value;

                IsChanged = true;
                OnPropertyChanged("nucleusid");
            }
        }

        private string __pbn__owner;

        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValue("")]
        public string owner
        {
            get => __pbn__owner ?? "";
            set
            {
                if (string.Equals(__pbn__owner, value, global::System.StringComparison.Ordinal)) return;
                __pbn__owner = value;

                IsChanged = true;
                OnPropertyChanged("owner");
            }
        }

        public bool ShouldSerializeowner() => __pbn__owner != null;
        public void Resetowner() => __pbn__owner = null;

        private TrayMetadata __pbn__metadata;

        [ProtoMember(4)]
        public TrayMetadata metadata
        {
            get => __pbn__metadata;
            set
            {
                if (Object.Equals(__pbn__metadata, value)) return;
                __pbn__metadata = value;

                IsChanged = true;
                OnPropertyChanged("metadata");
            }
        }

        /// <summary>
        /// Nullable so that an absent quantity differs from an explicit 0 on the wire, while the
        /// getter folds both to 0.
        /// </summary>
        private ulong? __pbn__quantity;

        [global::ProtoBuf.ProtoMember(5)]
        public ulong quantity
        {
            get => __pbn__quantity ?? default;
            set
            {
                // Compares with the getter, which maps null to 0: assigning 0 to an unset quantity
                // returns here, so the field stays null, IsChanged is not set and
                // ShouldSerializequantity stays false; after Resetquantity the same holds.
                if (quantity == value) return;
                __pbn__quantity = value;

                IsChanged = true;
                OnPropertyChanged("quantity");
            }
        }

        public bool ShouldSerializequantity() => __pbn__quantity != null;
        public void Resetquantity() => __pbn__quantity = null;

        private byte[] __pbn__feedid;

        [global::ProtoBuf.ProtoMember(6)]
        public byte[] feedid
        {
            get => __pbn__feedid;
            set
            {
                // Reference comparison on the array, as for the other bytes fields.
                if (Object.Equals(feedid, value)) return;
                __pbn__feedid = value;

                IsChanged = true;
                OnPropertyChanged("feedid");
            }
        }

        public bool ShouldSerializefeedid() => __pbn__feedid != null;
        public void Resetfeedid() => __pbn__feedid = null;
    }

    /// <summary>
    /// Holds a list of envelopes plus a string token; results is filled in place and nextToken
    /// reads as "" when unset.
    /// </summary>
    [ProtoContract]
    public class ExchangeListResults : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Repeated field 1 in a get-only list, so it is never null and each deserialized
        /// ExchangeEnvelope is appended in the order it appears on the wire.
        /// </summary>
        [ProtoMember(1)]
        public List<ExchangeEnvelope> results { get; } = new List<ExchangeEnvelope>();

        private string __pbn__nextToken;

        [ProtoMember(2)]
        [DefaultValue("")]
        public string nextToken
        {
            get => __pbn__nextToken ?? "";
            set
            {
                // Assigning "" to an unset token counts as a change, because the raw null field
                // differs from "" under ordinal comparison.
                if (string.Equals(__pbn__nextToken, value, global::System.StringComparison.Ordinal)) return;
                __pbn__nextToken = value;

                IsChanged = true;
                OnPropertyChanged("nextToken");
            }
        }
        public bool ShouldSerializenextToken() => __pbn__nextToken != null;
        public void ResetnextToken() => __pbn__nextToken = null;
    }

    /// <summary>
    /// Holds a single baseuri string, a list of typed BaseUri entries and an unsigned count, each
    /// under its own tag.
    /// </summary>
    [ProtoContract]
    public class ExchangeWebserverUri : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Declared first but carries tag 3; wire numbers come only from the ProtoMember
        /// attributes, so reordering members here leaves the format unchanged.
        /// </summary>
        [ProtoMember(3)]
        public List<BaseUri> baseuris { get; } = new List<BaseUri>();

        private string __pbn__baseuri;

        [ProtoMember(1)]
        [DefaultValue("")]
        public string baseuri
        {
            get => __pbn__baseuri ?? "";
            set
            {
                if (string.Equals(__pbn__baseuri, value, global::System.StringComparison.Ordinal)) return;
                __pbn__baseuri = value;

                IsChanged = true;
                OnPropertyChanged("baseuri");
            }
        }
        public bool ShouldSerializebaseuri() => __pbn__baseuri != null;
        public void Resetbaseuri() => __pbn__baseuri = null;

        private uint? __pbn__foldermodulos;

        [ProtoMember(2)]
        public uint foldermodulos
        {
            get => __pbn__foldermodulos ?? default;
            set
            {
                // Compares through the getter, so setting 0 while the field is unset returns early
                // and leaves it unset and unserialized.
                if (foldermodulos == value) return;
                __pbn__foldermodulos = value;

                IsChanged = true;
                OnPropertyChanged("foldermodulos");
            }
        }

        public bool ShouldSerializefoldermodulos() => __pbn__foldermodulos != null;
        public void Resetfoldermodulos() => __pbn__foldermodulos = null;
    }

    /// <summary>
    /// Pairs a base URI string with an enum naming its kind; both are optional.
    /// </summary>
    [ProtoContract]
    public class BaseUri : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private BaseUriType? __pbn__type;

        /// <summary>
        /// The DefaultValue of UNKNOWN matches default(BaseUriType), since UNKNOWN is 0, so the
        /// getter's fallback and the declared default agree.
        /// </summary>
        [ProtoMember(1)]
        [DefaultValue(BaseUri.BaseUriType.UNKNOWN)]
        public BaseUriType type
        {
            get => __pbn__type ?? default;
            set
            {
                // Setting UNKNOWN on an unset type returns here, so the field stays null and
                // ShouldSerializetype stays false.
                if (type == value) return;
                __pbn__type = value;

                IsChanged = true;
                OnPropertyChanged("type");
            }
        }

        public bool ShouldSerializetype() => __pbn__type != null;
        public void Resettype() => __pbn__type = null;

        private string __pbn__baseuri;

        [ProtoMember(2)]
        [DefaultValue("")]
        public string baseuri
        {
            get => __pbn__baseuri ?? "";
            set
            {
                if (string.Equals(__pbn__baseuri, value, global::System.StringComparison.Ordinal)) return;
                __pbn__baseuri = value;

                IsChanged = true;
                OnPropertyChanged("baseuri");
            }
        }
        public bool ShouldSerializebaseuri() => __pbn__baseuri != null;
        public void Resetbaseuri() => __pbn__baseuri = null;

        /// <summary>
        /// The numeric values are what goes on the wire, so renumbering a member changes the
        /// encoding of every stored or sent BaseUri.
        /// </summary>
        [ProtoContract]
        public enum BaseUriType
        {
            UNKNOWN = 0,
            LEGACY_CDN = 1,
            GOOGLE_CLOUD_STORAGE = 2,
        }
    }
    /// <summary>
    /// Request made of a match string, an item type, a uuid and a result cap, all optional and each
    /// with its own presence check.
    /// </summary>
    [ProtoContract]
    public class ExchangeSearchRequest : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private string __pbn__match_term;

        [ProtoMember(1)]
        [DefaultValue("")]
        public string match_term
        {
            get => __pbn__match_term ?? "";
            set
            {
                if (string.Equals(__pbn__match_term, value, global::System.StringComparison.Ordinal)) return;
                __pbn__match_term = value;

                IsChanged = true;
                OnPropertyChanged("match_term");
            }
        }

        public bool ShouldSerializematch_term() => __pbn__match_term != null;
        public void Resetmatch_term() => __pbn__match_term = null;

        private ExchangeItemTypes? __pbn__type;

        [ProtoMember(2)]
        [DefaultValue(ExchangeItemTypes.EXCHANGE_INVALIDTYPE)]
        public ExchangeItemTypes type
        {
            // An unset type reads as default(ExchangeItemTypes), the member whose value is 0.
            get => __pbn__type ?? default;
            set
            {
                if (type == value) return;
                __pbn__type = value;

                IsChanged = true;
                OnPropertyChanged("type");
            }
        }

        public bool ShouldSerializetype() => __pbn__type != null;
        public void Resettype() => __pbn__type = null;

        private byte[] __pbn__last_uuid;

        [ProtoMember(3)]
        public byte[] last_uuid
        {
            get => __pbn__last_uuid;
            set
            {
                // Reference comparison: passing a fresh array with the same bytes as last_uuid
                // still raises a change.
                if (Object.Equals(last_uuid, value)) return;
                __pbn__last_uuid = value;

                IsChanged = true;
                OnPropertyChanged("last_uuid");
            }
        }

        public bool ShouldSerializelast_uuid() => __pbn__last_uuid != null;
        public void Resetlast_uuid() => __pbn__last_uuid = null;

        private uint? __pbn__max_results;

        [ProtoMember(4)]
        public uint max_results
        {
            get => __pbn__max_results ?? default;
            set
            {
                // The class imposes no range on max_results; 0 is both the unset reading and a
                // value that cannot be made present from the unset state, because this check
                // returns early.
                if (max_results == value) return;
                __pbn__max_results = value;

                IsChanged = true;
                OnPropertyChanged("max_results");
            }
        }

        public bool ShouldSerializemax_results() => __pbn__max_results != null;
        public void Resetmax_results() => __pbn__max_results = null;
    }

    /// <summary>
    /// Fetch request whose criteria sit in a nested ExchangeFetchFromValue, together with an item
    /// type and a result cap.
    /// </summary>
    [ProtoContract]
    public class ExchangeFetchByStatRequest : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ExchangeFetchFromValue __pbn__value_fetch;

        [ProtoMember(1)]
        public ExchangeFetchFromValue value_fetch
        {
            get => __pbn__value_fetch;
            set
            {
                // Replacing the nested criteria object raises a change here, but edits made inside
                // the nested object raise notifications only on that object.
                if (Object.Equals(__pbn__value_fetch, value)) return;
                __pbn__value_fetch = value;

                IsChanged = true;
                OnPropertyChanged("value_fetch");
            }
        }

        /// <summary>
        /// Nested criteria holding a counter value and a uuid; both are optional and independent,
        /// and nothing checks that either one is set.
        /// </summary>
        [ProtoContract]
        public class ExchangeFetchFromValue : ViewModelBase, IExtensible
        {
            private IExtension __pbn__extensionData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private uint? __pbn__counter_value;

            [ProtoMember(1)]
            public uint counter_value
            {
                get => __pbn__counter_value ?? default;
                set
                {
                    // Through the getter, null and 0 compare equal, so counter_value 0 cannot be
                    // made present starting from the unset state.
                    if (counter_value == value) return;
                    __pbn__counter_value = value;

                    IsChanged = true;
                    OnPropertyChanged("counter_value");
                }
            }

            public bool ShouldSerializecounter_value() => __pbn__counter_value != null;
            public void Resetcounter_value() => __pbn__counter_value = null;

            private byte[] __pbn__uuid;

            [ProtoMember(2)]
            public byte[] uuid
            {
                get => __pbn__uuid;
                set
                {
                    if (Object.Equals(uuid, value)) return;
                    __pbn__uuid = value;

                    IsChanged = true;
                    OnPropertyChanged("uuid");
                }
            }

            public bool ShouldSerializeuuid() => __pbn__uuid != null;
            public void Resetuuid() => __pbn__uuid = null;
        }

        private ExchangeItemTypes? __pbn__type;

        [ProtoMember(2)]
        [DefaultValue(ExchangeItemTypes.EXCHANGE_INVALIDTYPE)]
        public ExchangeItemTypes type
        {
            get => __pbn__type ?? default;
            set
            {
                // Same rule as the other enum setters: assigning the zero member to an unset type
                // leaves it unset.
                if (type == value) return;
                __pbn__type = value;

                IsChanged = true;
                OnPropertyChanged("type");
            }
        }

        public bool ShouldSerializetype() => __pbn__type != null;
        public void Resettype() => __pbn__type = null;

        private uint? __pbn__max_results;

        [ProtoMember(3)]
        public uint max_results
        {
            get => __pbn__max_results ?? default;
            set
            {
                if (max_results == value) return;
                __pbn__max_results = value;

                IsChanged = true;
                OnPropertyChanged("max_results");
            }
        }

        public bool ShouldSerializemax_results() => __pbn__max_results != null;
        public void Resetmax_results() => __pbn__max_results = null;
    }

    /// <summary>
    /// Same shape and tags as ExchangeSearchRequest, with keyword at tag 1 and uuid at tag 3, so
    /// the two encode identically apart from their meaning.
    /// </summary>
    [ProtoContract]
    public class ExchangeFetchKeywordRequest : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private string __pbn__keyword;

        [ProtoMember(1)]
        [DefaultValue("")]
        public string keyword
        {
            get => __pbn__keyword ?? "";
            set
            {
                if (string.Equals(__pbn__keyword, value, global::System.StringComparison.Ordinal)) return;
                __pbn__keyword = value;

                IsChanged = true;
                OnPropertyChanged("keyword");
            }
        }

        public bool ShouldSerializekeyword() => __pbn__keyword != null;
        public void Resetkeyword() => __pbn__keyword = null;

        private ExchangeItemTypes? __pbn__type;

        [ProtoMember(2)]
        [DefaultValue(ExchangeItemTypes.EXCHANGE_INVALIDTYPE)]
        public ExchangeItemTypes type
        {
            get => __pbn__type ?? default;
            set
            {
                // An unset type and one explicitly set to the zero member read the same; only
                // ShouldSerializetype tells them apart.
                if (type == value) return;
                __pbn__type = value;

                IsChanged = true;
                OnPropertyChanged("type");
            }
        }

        public bool ShouldSerializetype() => __pbn__type != null;
        public void Resettype() => __pbn__type = null;

        private byte[] __pbn__uuid;

        [ProtoMember(3)]
        public byte[] uuid
        {
            get => __pbn__uuid;
            set
            {
                if (Object.Equals(uuid, value)) return;
                __pbn__uuid = value;

                IsChanged = true;
                OnPropertyChanged("uuid");
            }
        }

        public bool ShouldSerializeuuid() => __pbn__uuid != null;
        public void Resetuuid() => __pbn__uuid = null;

        private uint? __pbn__max_results;

        [ProtoMember(4)]
        public uint max_results
        {
            get => __pbn__max_results ?? default;
            set
            {
                if (max_results == value) return;
                __pbn__max_results = value;

                IsChanged = true;
                OnPropertyChanged("max_results");
            }
        }

        public bool ShouldSerializemax_results() => __pbn__max_results != null;
        public void Resetmax_results() => __pbn__max_results = null;
    }

    /// <summary>
    /// Carries uuid at tag 1, type at 2 and max_results at 3, with no string field.
    /// </summary>
    [ProtoContract]
    public class ExchangeFetchRecentRequest : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private byte[] __pbn__uuid;

        [ProtoMember(1)]
        public byte[] uuid
        {
            get => __pbn__uuid;
            set
            {
                if (Object.Equals(uuid, value)) return;
                __pbn__uuid = value;

                IsChanged = true;
                OnPropertyChanged("uuid");
            }
        }

        public bool ShouldSerializeuuid() => __pbn__uuid != null;
        public void Resetuuid() => __pbn__uuid = null;

        private ExchangeItemTypes? __pbn__type;

        [ProtoMember(2)]
        [DefaultValue(ExchangeItemTypes.EXCHANGE_INVALIDTYPE)]
        public ExchangeItemTypes type
        {
            get => __pbn__type ?? default;
            set
            {
                if (type == value) return;
                __pbn__type = value;

                IsChanged = true;
                OnPropertyChanged("type");
            }
        }

        public bool ShouldSerializetype() => __pbn__type != null;
        public void Resettype() => __pbn__type = null;

        private uint? __pbn__max_results;

        [ProtoMember(3)]
        public uint max_results
        {
            get => __pbn__max_results ?? default;
            set
            {
                // As in the other requests, max_results 0 on an unset field is ignored by this
                // early return.
                if (max_results == value) return;
                __pbn__max_results = value;

                IsChanged = true;
                OnPropertyChanged("max_results");
            }
        }

        public bool ShouldSerializemax_results() => __pbn__max_results != null;
        public void Resetmax_results() => __pbn__max_results = null;
    }

    /// <summary>
    /// Carries only a list of uuids as repeated bytes field 1; an empty list writes no field at
    /// all.
    /// </summary>
    [ProtoContract]
    public class ExchangeGetUpdatedStats : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Each entry is a byte array held by reference, and changes to the list raise no
        /// notification.
        /// </summary>
        [ProtoMember(1)]
        public List<byte[]> uuids { get; } = new List<byte[]>();
    }

    /// <summary>
    /// Holds one prefix string and a list of strings; the class does not check that the entries in
    /// matches begin with prefix.
    /// </summary>
    [ProtoContract]
    public class ExchangeGetPrefixMatch : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private string __pbn__prefix;

        [ProtoMember(1)]
        [DefaultValue("")]
        public string prefix
        {
            get => __pbn__prefix ?? "";
            set
            {
                // Ordinal comparison, so prefixes differing only in case or culture-specific form
                // count as different values.
                if (string.Equals(__pbn__prefix, value, global::System.StringComparison.Ordinal)) return;
                __pbn__prefix = value;

                IsChanged = true;
                OnPropertyChanged("prefix");
            }
        }
        public bool ShouldSerializeprefix() => __pbn__prefix != null;
        public void Resetprefix() => __pbn__prefix = null;

        /// <summary>
        /// Get-only list filled in place during deserialization; adding entries raises no change
        /// notification.
        /// </summary>
        [ProtoMember(2)]
        public List<string> matches { get; } = new List<string>();
    }
}
