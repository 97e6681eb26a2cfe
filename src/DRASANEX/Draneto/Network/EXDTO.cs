/*
 * Defines three protobuf-net messages that also act as view models: a combined search request, a
 * set of test parameters and a social message. Each scalar is held in a nullable backing field, so
 * "never set" is kept apart from a zero or default value. The public property returns a fallback
 * while the field is null, and the matching ShouldSerializeX method lets protobuf-net write the
 * field only once it has been assigned. Setters ignore equal values; otherwise they store the
 * value, set IsChanged and raise OnPropertyChanged, so bound views and change tracking see every
 * real edit. ResetX methods put a field back to unset without any notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
using System.Xml.Schema;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
    /// <summary>
    /// Search request message with thirty-one tagged fields. The properties appear in source order
    /// 26 down to 1, then 27 to 31, but only the ProtoMember tag numbers decide the wire layout, so
    /// reordering the code is harmless while renumbering a tag is not.
    /// </summary>
    [ProtoContract]
    public class ExchangeCombinedSearch : SolneNia.ViewModels.ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that this class has no member for, so they can be
        /// carried along; it is reached only through the IExtensible implementation at the end of
        /// the class.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Nullable so that null means "not sent"; the filter getter turns null into
        /// EGF_TOP_FAVORITES, and ShouldSerializefilter checks this field, not the getter.
        /// </summary>
        private ExchangeGalleryFilter? __pbn__filter;
        private string __pbn__persona;
        private string __pbn__keyword;
        private ExchangeItemTypes? __pbn__type;
        private ulong? __pbn__venue;
        /// <summary>
        /// Array fields are reference types, so null already means unset and no nullable wrapper is
        /// needed; unlike the other fields, uuid has no fallback value.
        /// </summary>
        private byte[] __pbn__uuid;
        private uint? __pbn__counter_value;
        private uint? __pbn__max_results;
        private ExchangeContentType? __pbn__content_type;
        private string __pbn__hashtag;
        private ExchangeGallerySecondaryFilter? __pbn__sim_size;
        private ExchangeGallerySecondaryFilter? __pbn__lot_size;
        private ExchangeGallerySecondaryFilter? __pbn__room_size;
        private ExchangeGalleryWallHeight? __pbn__room_height;
        private ExchangeGalleryPriceRange? __pbn__price_range;
        private ulong? __pbn__room_type;
        private ulong? __pbn__sku;
        private ulong? __pbn__language;
        private ulong? __pbn__modded;
        private ulong? __pbn__locked;
        private ulong? __pbn__nucleusid;
        private bool? __pbn__exclude_reported;
        private ExchangeItemPlatformFilter? __pbn__platform_filter;
        private ulong? __pbn__sku2;
        private ExchangePersonaSearchType? __pbn__persona_type;
        private string __pbn__nextToken;
        private ulong? __pbn__favorites_nucleusid;
        private ulong? __pbn__download_count_range_min;
        private ulong? __pbn__upload_time_range_start;
        private ulong? __pbn__upload_time_range_end;

        /// <summary>
        /// Continuation token field; it has the highest tag among the string properties but sits
        /// first in the source.
        /// </summary>
        [ProtoMember(26)]
        [DefaultValue("")]
        public string nextToken
        {
            // Returns "" when unset, so callers reading the property cannot tell unset from empty;
            // ShouldSerializenextToken is the way to ask whether a value was assigned.
            get { return this.__pbn__nextToken ?? ""; }
            set
            {
                // String setters compare against the raw field, not the getter. Worked case: the
                // field is null and "" is assigned; string.Equals(null, "") is false, so "" is
                // stored, IsChanged becomes true and an empty string is then serialized. Setting
                // null back onto a stored value also counts as a change.
                if (string.Equals(this.__pbn__nextToken, value)) return;
                this.__pbn__nextToken = value;
                // IsChanged is set before the notification, so PropertyChanged handlers already
                // see the object marked as changed.
                IsChanged = true;
                OnPropertyChanged("nextToken");
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize plus the member name by convention; the name must
        /// match the property exactly or the field is written on every message.
        /// </summary>
        public bool ShouldSerializenextToken() { return this.__pbn__nextToken != null; }
        /// <summary>
        /// Clears the field to unset without touching IsChanged or raising PropertyChanged, so
        /// bound views keep showing the old value until something else refreshes them.
        /// </summary>
        public void ResetnextToken() { this.__pbn__nextToken = null; }

        /// <summary>
        /// The DefaultValue attribute names the same value the getter falls back to, so the two
        /// agree on what an unset field reads as.
        /// </summary>
        [ProtoMember(25)]
        [DefaultValue(ExchangePersonaSearchType.EXCHANGE_PERSONA_SEARCH_ORIGIN)]
        public ExchangePersonaSearchType persona_type
        {
            get { return this.__pbn__persona_type ?? ExchangePersonaSearchType.EXCHANGE_PERSONA_SEARCH_ORIGIN; }
            set
            {
                // Value-type setters compare through the getter. Worked case: the field is null
                // and EXCHANGE_PERSONA_SEARCH_ORIGIN is assigned; the getter already returns
                // ORIGIN, so the setter returns early, the field stays null and nothing is
                // serialized. The only way to get an explicit default onto the wire is to first
                // set a different value.
                if (this.persona_type == value) return;
                this.__pbn__persona_type = value;
                IsChanged = true;
                OnPropertyChanged("persona_type");
            }
        }
        public bool ShouldSerializepersona_type() { return this.__pbn__persona_type != null; }
        public void Resetpersona_type() { this.__pbn__persona_type = null; }

        [ProtoMember(24)]
        public ulong sku2
        {
            // GetValueOrDefault yields 0 while unset, and assigning 0 to an unset field is a no-op
            // for the same reason as the enum setters.
            get { return this.__pbn__sku2.GetValueOrDefault(); }
            set
            {
                if (this.sku2 == value) return;
                this.__pbn__sku2 = value;
                IsChanged = true;
                OnPropertyChanged("sku2");
            }
        }
        public bool ShouldSerializesku2() { return this.__pbn__sku2 != null; }
        public void Resetsku2() { this.__pbn__sku2 = null; }

        [ProtoMember(23)]
        [DefaultValue(ExchangeItemPlatformFilter.EXCHANGE_PLATFORM_FILTER_ALL)]
        public ExchangeItemPlatformFilter platform_filter
        {
            // The unset fallback is EXCHANGE_PLATFORM_FILTER_ALL; assigning that value to an unset
            // field leaves it unset.
            get { return this.__pbn__platform_filter ?? ExchangeItemPlatformFilter.EXCHANGE_PLATFORM_FILTER_ALL; }
            set
            {
                if (this.platform_filter == value) return;
                this.__pbn__platform_filter = value;
                IsChanged = true;
                OnPropertyChanged("platform_filter");
            }
        }
        public bool ShouldSerializeplatform_filter() { return this.__pbn__platform_filter != null; }
        public void Resetplatform_filter() { this.__pbn__platform_filter = null; }

        [ProtoMember(22)]
        public bool exclude_reported
        {
            // Reads false while unset; assigning false to an unset field does nothing, so only
            // true can mark this field as present on a fresh object.
            get { return this.__pbn__exclude_reported.GetValueOrDefault(); }
            set
            {
                if (this.exclude_reported == value) return;
                this.__pbn__exclude_reported = value;
                IsChanged = true;
                OnPropertyChanged("exclude_reported");
            }
        }
        public bool ShouldSerializeexclude_reported() { return this.__pbn__exclude_reported != null; }
        public void Resetexclude_reported() { this.__pbn__exclude_reported = null; }

        [ProtoMember(21)]
        public ulong nucleusid
        {
            // 0 while unset, like the other ulong properties; the getter cannot tell unset from an
            // explicit 0 once one has been stored, only ShouldSerializenucleusid can.
            get { return this.__pbn__nucleusid.GetValueOrDefault(); }
            set
            {
                if (this.nucleusid == value) return;
                this.__pbn__nucleusid = value;
                IsChanged = true;
                OnPropertyChanged("nucleusid");
            }
        }
        public bool ShouldSerializenucleusid() { return this.__pbn__nucleusid != null; }
        public void Resetnucleusid() { this.__pbn__nucleusid = null; }

        [ProtoMember(20)]
        public ulong locked
        {
            get { return this.__pbn__locked.GetValueOrDefault(); }
            set
            {
                if (this.locked == value) return;
                this.__pbn__locked = value;
                IsChanged = true;
                OnPropertyChanged("locked");
            }
        }
        public bool ShouldSerializelocked() { return this.__pbn__locked != null; }
        public void Resetlocked() { this.__pbn__locked = null; }

        [ProtoMember(19)]
        public ulong modded
        {
            get { return this.__pbn__modded.GetValueOrDefault(); }
            set
            {
                if (this.modded == value) return;
                this.__pbn__modded = value;
                IsChanged = true;
                OnPropertyChanged("modded");
            }
        }
        public bool ShouldSerializemodded() { return this.__pbn__modded != null; }
        public void Resetmodded() { this.__pbn__modded = null; }

        [ProtoMember(18)]
        public ulong language
        {
            get { return this.__pbn__language.GetValueOrDefault(); }
            set
            {
                if (this.language == value) return;
                this.__pbn__language = value;
                IsChanged = true;
                OnPropertyChanged("language");
            }
        }
        public bool ShouldSerializelanguage() { return this.__pbn__language != null; }
        public void Resetlanguage() { this.__pbn__language = null; }

        [ProtoMember(17)]
        public ulong sku
        {
            // sku and sku2 are separate fields with tags 17 and 24; nothing here ties one to the
            // other.
            get { return this.__pbn__sku.GetValueOrDefault(); }
            set
            {
                if (this.sku == value) return;
                this.__pbn__sku = value;
                IsChanged = true;
                OnPropertyChanged("sku");
            }
        }
        public bool ShouldSerializesku() { return this.__pbn__sku != null; }
        public void Resetsku() { this.__pbn__sku = null; }

        [ProtoMember(16)]
        public ulong room_type
        {
            get { return this.__pbn__room_type.GetValueOrDefault(); }
            set
            {
                if (this.room_type == value) return;
                this.__pbn__room_type = value;
                IsChanged = true;
                OnPropertyChanged("room_type");
            }
        }
        public bool ShouldSerializeroom_type() { return this.__pbn__room_type != null; }
        public void Resetroom_type() { this.__pbn__room_type = null; }

        [ProtoMember(15)]
        [DefaultValue(ExchangeGalleryPriceRange.EGSF_PRICERANGE_ALL)]
        public ExchangeGalleryPriceRange price_range
        {
            // Falls back to EGSF_PRICERANGE_ALL while unset.
            get { return this.__pbn__price_range ?? ExchangeGalleryPriceRange.EGSF_PRICERANGE_ALL; }
            set
            {
                if (this.price_range == value) return;
                this.__pbn__price_range = value;
                IsChanged = true;
                OnPropertyChanged("price_range");
            }
        }
        public bool ShouldSerializeprice_range() { return this.__pbn__price_range != null; }
        public void Resetprice_range() { this.__pbn__price_range = null; }

        [ProtoMember(14)]
        [DefaultValue(ExchangeGalleryWallHeight.EGSF_ROOMWALL_UPTO5METERS)]
        public ExchangeGalleryWallHeight room_height
        {
            // Falls back to EGSF_ROOMWALL_UPTO5METERS while unset.
            get { return this.__pbn__room_height ?? ExchangeGalleryWallHeight.EGSF_ROOMWALL_UPTO5METERS; }
            set
            {
                if (this.room_height == value) return;
                this.__pbn__room_height = value;
                IsChanged = true;
                OnPropertyChanged("room_height");
            }
        }
        public bool ShouldSerializeroom_height() { return this.__pbn__room_height != null; }
        public void Resetroom_height() { this.__pbn__room_height = null; }

        [ProtoMember(13)]
        [DefaultValue(ExchangeGallerySecondaryFilter.EGSF_ALL_SIMS)]
        public ExchangeGallerySecondaryFilter room_size
        {
            // room_size, lot_size and sim_size share one enum type and the same EGSF_ALL_SIMS
            // fallback, but each has its own field and tag (13, 12 and 11).
            get { return this.__pbn__room_size ?? ExchangeGallerySecondaryFilter.EGSF_ALL_SIMS; }
            set
            {
                if (this.room_size == value) return;
                this.__pbn__room_size = value;
                IsChanged = true;
                OnPropertyChanged("room_size");
            }
        }
        public bool ShouldSerializeroom_size() { return this.__pbn__room_size != null; }
        public void Resetroom_size() { this.__pbn__room_size = null; }

        [ProtoMember(12)]
        [DefaultValue(ExchangeGallerySecondaryFilter.EGSF_ALL_SIMS)]
        public ExchangeGallerySecondaryFilter lot_size
        {
            get { return this.__pbn__lot_size ?? ExchangeGallerySecondaryFilter.EGSF_ALL_SIMS; }
            set
            {
                if (this.lot_size == value) return;
                this.__pbn__lot_size = value;
                IsChanged = true;
                OnPropertyChanged("lot_size");
            }
        }
        public bool ShouldSerializelot_size() { return this.__pbn__lot_size != null; }
        public void Resetlot_size() { this.__pbn__lot_size = null; }

        [ProtoMember(11)]
        [DefaultValue(ExchangeGallerySecondaryFilter.EGSF_ALL_SIMS)]
        public ExchangeGallerySecondaryFilter sim_size
        {
            get { return this.__pbn__sim_size ?? ExchangeGallerySecondaryFilter.EGSF_ALL_SIMS; }
            set
            {
                if (this.sim_size == value) return;
                this.__pbn__sim_size = value;
                IsChanged = true;
                OnPropertyChanged("sim_size");
            }
        }
        public bool ShouldSerializesim_size() { return this.__pbn__sim_size != null; }
        public void Resetsim_size() { this.__pbn__sim_size = null; }

        [ProtoMember(10)]
        [DefaultValue("")]
        public string hashtag
        {
            // Same string pattern as nextToken: "" while unset, raw-field comparison in the
            // setter.
            get { return this.__pbn__hashtag ?? ""; }
            set
            {
                if (string.Equals(this.__pbn__hashtag, value)) return;
                this.__pbn__hashtag = value;
                IsChanged = true;
                OnPropertyChanged("hashtag");
            }
        }
        public bool ShouldSerializehashtag() { return this.__pbn__hashtag != null; }
        public void Resethashtag() { this.__pbn__hashtag = null; }

        [ProtoMember(9)]
        [DefaultValue(ExchangeContentType.EGT_INVALIDTYPE)]
        public ExchangeContentType content_type
        {
            // Falls back to EGT_INVALIDTYPE while unset, so an unset request reads as that value
            // rather than null.
            get { return this.__pbn__content_type ?? ExchangeContentType.EGT_INVALIDTYPE; }
            set
            {
                if (this.content_type == value) return;
                this.__pbn__content_type = value;
                IsChanged = true;
                OnPropertyChanged("content_type");
            }
        }
        public bool ShouldSerializecontent_type() { return this.__pbn__content_type != null; }
        public void Resetcontent_type() { this.__pbn__content_type = null; }

        [ProtoMember(8)]
        public uint max_results
        {
            // Reads 0 while unset; the class puts no bounds on the value, so any uint assigned is
            // sent as given.
            get { return this.__pbn__max_results.GetValueOrDefault(); }
            set
            {
                if (this.max_results == value) return;
                this.__pbn__max_results = value;
                IsChanged = true;
                OnPropertyChanged("max_results");
            }
        }
        public bool ShouldSerializemax_results() { return this.__pbn__max_results != null; }
        public void Resetmax_results() { this.__pbn__max_results = null; }

        [ProtoMember(7)]
        public uint counter_value
        {
            // Reads 0 while unset, and assigning 0 to a fresh object leaves it unset.
            get { return this.__pbn__counter_value.GetValueOrDefault(); }
            set
            {
                if (this.counter_value == value) return;
                this.__pbn__counter_value = value;
                IsChanged = true;
                OnPropertyChanged("counter_value");
            }
        }
        public bool ShouldSerializecounter_value() { return this.__pbn__counter_value != null; }
        public void Resetcounter_value() { this.__pbn__counter_value = null; }

        [ProtoMember(6)]
        public byte[] uuid
        {
            // Returns the stored array itself, or null when unset, with no fallback; callers must
            // handle null.
            get { return this.__pbn__uuid; }
            set
            {
                // object.Equals on arrays compares references. Assigning a new array with
                // identical bytes counts as a change and raises notification, while editing the
                // returned array in place changes the message with no notification and no
                // IsChanged.
                if (object.Equals(this.uuid, value)) return;
                this.__pbn__uuid = value;
                IsChanged = true;
                OnPropertyChanged("uuid");
            }
        }
        public bool ShouldSerializeuuid() { return this.__pbn__uuid != null; }
        public void Resetuuid() { this.__pbn__uuid = null; }

        [ProtoMember(5)]
        public ulong venue
        {
            get { return this.__pbn__venue.GetValueOrDefault(); }
            set
            {
                if (this.venue == value) return;
                this.__pbn__venue = value;
                IsChanged = true;
                OnPropertyChanged("venue");
            }
        }
        public bool ShouldSerializevenue() { return this.__pbn__venue != null; }
        public void Resetvenue() { this.__pbn__venue = null; }

        [ProtoMember(4)]
        [DefaultValue(ExchangeItemTypes.EXCHANGE_INVALIDTYPE)]
        public ExchangeItemTypes type
        {
            // Falls back to EXCHANGE_INVALIDTYPE while unset.
            get { return this.__pbn__type ?? ExchangeItemTypes.EXCHANGE_INVALIDTYPE; }
            set
            {
                if (this.type == value) return;
                this.__pbn__type = value;
                IsChanged = true;
                OnPropertyChanged("type");
            }
        }
        public bool ShouldSerializetype() { return this.__pbn__type != null; }
        public void Resettype() { this.__pbn__type = null; }

        [ProtoMember(3)]
        [DefaultValue("")]
        public string keyword
        {
            // "" while unset; the setter compares the raw field, so the first assignment of "" is
            // recorded as a change.
            get { return this.__pbn__keyword ?? ""; }
            set
            {
                if (string.Equals(this.__pbn__keyword, value)) return;
                this.__pbn__keyword = value;
                IsChanged = true;
                OnPropertyChanged("keyword");
            }
        }
        public bool ShouldSerializekeyword() { return this.__pbn__keyword != null; }
        public void Resetkeyword() { this.__pbn__keyword = null; }

        [ProtoMember(2)]
        [DefaultValue("")]
        public string persona
        {
            // Same string pattern as keyword and hashtag.
            get { return this.__pbn__persona ?? ""; }
            set
            {
                if (string.Equals(this.__pbn__persona, value)) return;
                this.__pbn__persona = value;
                IsChanged = true;
                OnPropertyChanged("persona");
            }
        }
        public bool ShouldSerializepersona() { return this.__pbn__persona != null; }
        public void Resetpersona() { this.__pbn__persona = null; }

        [ProtoMember(1)]
        [DefaultValue(ExchangeGalleryFilter.EGF_TOP_FAVORITES)]
        public ExchangeGalleryFilter filter
        {
            // Tag 1; unset reads as EGF_TOP_FAVORITES, and assigning that value to an unset field
            // is ignored.
            get { return this.__pbn__filter ?? ExchangeGalleryFilter.EGF_TOP_FAVORITES; }
            set
            {
                if (this.filter == value) return;
                this.__pbn__filter = value;
                IsChanged = true;
                OnPropertyChanged("filter");
            }
        }
        public bool ShouldSerializefilter() { return this.__pbn__filter != null; }
        public void Resetfilter() { this.__pbn__filter = null; }

        /// <summary>
        /// Tags 27 to 30 sit after tag 1 in the source but follow the same nullable-field, fallback
        /// and ShouldSerialize pattern as the rest.
        /// </summary>
        [ProtoMember(27)]
        public ulong favorites_nucleusid
        {
            get { return this.__pbn__favorites_nucleusid.GetValueOrDefault(); }
            set
            {
                if (this.favorites_nucleusid == value) return;
                this.__pbn__favorites_nucleusid = value;
                IsChanged = true;
                OnPropertyChanged("favorites_nucleusid");
            }
        }
        public bool ShouldSerializefavorites_nucleusid() { return this.__pbn__favorites_nucleusid != null; }
        public void Resetfavorites_nucleusid() { this.__pbn__favorites_nucleusid = null; }

        [ProtoMember(28)]
        public ulong download_count_range_min
        {
            // Reads 0 while unset; assigning 0 to a fresh object keeps it unset.
            get { return this.__pbn__download_count_range_min.GetValueOrDefault(); }
            set
            {
                if (this.download_count_range_min == value) return;
                this.__pbn__download_count_range_min = value;
                IsChanged = true;
                OnPropertyChanged("download_count_range_min");
            }
        }
        public bool ShouldSerializedownload_count_range_min() { return this.__pbn__download_count_range_min != null; }
        public void Resetdownload_count_range_min() { this.__pbn__download_count_range_min = null; }

        [ProtoMember(29)]
        public ulong upload_time_range_start
        {
            // upload_time_range_start and upload_time_range_end are stored independently; nothing
            // here orders or compares them.
            get { return this.__pbn__upload_time_range_start.GetValueOrDefault(); }
            set
            {
                if (this.upload_time_range_start == value) return;
                this.__pbn__upload_time_range_start = value;
                IsChanged = true;
                OnPropertyChanged("upload_time_range_start");
            }
        }
        public bool ShouldSerializeupload_time_range_start() { return this.__pbn__upload_time_range_start != null; }
        public void Resetupload_time_range_start() { this.__pbn__upload_time_range_start = null; }

        [ProtoMember(30)]
        public ulong upload_time_range_end
        {
            get { return this.__pbn__upload_time_range_end.GetValueOrDefault(); }
            set
            {
                if (this.upload_time_range_end == value) return;
                this.__pbn__upload_time_range_end = value;
                IsChanged = true;
                OnPropertyChanged("upload_time_range_end");
            }
        }
        public bool ShouldSerializeupload_time_range_end() { return this.__pbn__upload_time_range_end != null; }
        public void Resetupload_time_range_end() { this.__pbn__upload_time_range_end = null; }

        /// <summary>
        /// Getter-only list created with the object, so it is never null and protobuf-net fills it
        /// by adding elements when reading. Adding to or clearing it raises no PropertyChanged and
        /// leaves IsChanged untouched, unlike every other member.
        /// </summary>
        [ProtoMember(31)]
        public List<Pack> exclusive_packs { get; } = new List<Pack>();

        /// <summary>
        /// Explicit IExtensible member used by protobuf-net; Extensible.GetExtensionObject creates
        /// the extension storage in the ref field when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Message with four optional fields, built on the same nullable-field, fallback and
    /// ShouldSerialize pattern as the search request, with tags 1 to 4 in source order.
    /// </summary>
    [ProtoContract]
    public class ExchangeTestParameters : SolneNia.ViewModels.ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__max_entries;
        private bool? __pbn__broadcast;
        private ulong? __pbn__low_range;
        private ulong? __pbn__high_range;

        [ProtoMember(1)]
        public ulong max_entries
        {
            // Reads 0 while unset; assigning 0 to a fresh object leaves it unset and so unsent.
            get { return this.__pbn__max_entries.GetValueOrDefault(); }
            set
            {
                if (this.max_entries == value) return;
                this.__pbn__max_entries = value;
                IsChanged = true;
                OnPropertyChanged("max_entries");
            }
        }
        public bool ShouldSerializemax_entries() { return this.__pbn__max_entries != null; }
        public void Resetmax_entries() { this.__pbn__max_entries = null; }

        [ProtoMember(2)]
        public bool broadcast
        {
            // Reads false while unset; only assigning true marks it present on a fresh object.
            get { return this.__pbn__broadcast.GetValueOrDefault(); }
            set
            {
                if (this.broadcast == value) return;
                this.__pbn__broadcast = value;
                IsChanged = true;
                OnPropertyChanged("broadcast");
            }
        }
        public bool ShouldSerializebroadcast() { return this.__pbn__broadcast != null; }
        public void Resetbroadcast() { this.__pbn__broadcast = null; }

        [ProtoMember(3)]
        public ulong low_range
        {
            // low_range and high_range are set independently; this class does not check one
            // against the other.
            get { return this.__pbn__low_range.GetValueOrDefault(); }
            set
            {
                if (this.low_range == value) return;
                this.__pbn__low_range = value;
                IsChanged = true;
                OnPropertyChanged("low_range");
            }
        }
        public bool ShouldSerializelow_range() { return this.__pbn__low_range != null; }
        public void Resetlow_range() { this.__pbn__low_range = null; }

        [ProtoMember(4)]
        public ulong high_range
        {
            get { return this.__pbn__high_range.GetValueOrDefault(); }
            set
            {
                if (this.high_range == value) return;
                this.__pbn__high_range = value;
                IsChanged = true;
                OnPropertyChanged("high_range");
            }
        }
        public bool ShouldSerializehigh_range() { return this.__pbn__high_range != null; }
        public void Resethigh_range() { this.__pbn__high_range = null; }

        /// <summary>
        /// Same extension hook as the search request, keeping unknown fields for this message.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    }

    /// <summary>
    /// Message with two id arrays and one flag. The arrays use plain fields with no ShouldSerialize
    /// method, so whether they are written depends only on the array: a null array has no elements
    /// to emit.
    /// </summary>
    [ProtoContract]
    public class ExchangeSocialMessage : SolneNia.ViewModels.ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Backs the friends property; unlike the nullable scalars there is no separate unset state
        /// beyond null.
        /// </summary>
        private ulong[] friendIds;
        private ulong[] subscriptionIds;
        private bool? __pbn__added;

        [ProtoMember(1)]
        public ulong[] friends
        {
            // Returns the stored array, which may be null; after deserialization it holds the ids
            // read from the message.
            get { return this.friendIds; }
            set
            {
                // Reference comparison: a fresh array with the same ids still counts as a change,
                // and writing into the returned array changes the message without notification.
                if (object.Equals(this.friendIds, value)) return;
                this.friendIds = value;
                IsChanged = true;
                OnPropertyChanged("friends");
            }
        }

        [ProtoMember(2)]
        public ulong[] subscriptions
        {
            get { return this.subscriptionIds; }
            set
            {
                // Same reference comparison as friends; assigning the same array instance is
                // ignored.
                if (object.Equals(this.subscriptionIds, value)) return;
                this.subscriptionIds = value;
                IsChanged = true;
                OnPropertyChanged("subscriptions");
            }
        }

        [ProtoMember(3)]
        public bool added
        {
            // Reads false while unset; assigning false to an unset field does nothing, so the flag
            // is only sent after it has been set to true at least once.
            get { return this.__pbn__added.GetValueOrDefault(); }
            set
            {
                if (this.added == value) return;
                this.__pbn__added = value;
                IsChanged = true;
                OnPropertyChanged("added");
            }
        }
        public bool ShouldSerializeadded() { return this.__pbn__added != null; }
        public void Resetadded() { this.__pbn__added = null; }

        /// <summary>
        /// Extension hook keeping unknown fields for the social message.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
