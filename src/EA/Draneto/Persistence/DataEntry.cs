/*
 * Defines protobuf-net message classes that double as view-models: each property's setter stores
 * the value, sets IsChanged and calls OnPropertyChanged with the property's name. Scalar fields
 * sit in nullable backing fields, so protobuf-net can tell "never set" from "set to zero" through
 * the ShouldSerialize and Reset method pairs. Reference-typed members and get-only lists have no
 * such pair. Messages nest: GigHistoryEntry holds lists of PhotoPair and HiLowResPhotoPair, and
 * CareerEventManagerData holds a list of CareerEventData. Every class keeps its own extension
 * slot, so fields it does not declare can survive a read-then-write cycle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using SolneNia.ViewModels;
using EA.Draneto.Network;
using ProtoBuf;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Twelve optional scalar fields under tags 1 to 12, all built on the same nullable-backing
    /// pattern. The remaining classes below repeat it, so the notes on career_uid apply to each
    /// scalar property there as well.
    /// </summary>
    [ProtoContract]
    public class CareerHistoryEntry : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds the unknown-field data that protobuf-net hands over through IExtensible. It is per
        /// instance and starts null, so an object that never met an unknown tag carries no
        /// extension object.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// The nullable type is the presence flag: null means the field was never assigned and will
        /// not be written, while any stored value, zero included, marks it as present.
        /// </summary>
        private ulong? __pbn__career_uid;
        private ulong? __pbn__track_uid;
        private uint? __pbn__track_level;
        private uint? __pbn__user_display_level;
        private ulong? __pbn__time_left;
        private uint? __pbn__highest_level;
        private uint? __pbn__overmax_level;
        private uint? __pbn__daily_pay;
        private uint? __pbn__days_worked;
        private uint? __pbn__active_days_worked;
        private bool? __pbn__player_rewards_deferred;
        private uint? __pbn__schedule_shift_type;

        /// <summary>
        /// protobuf-net calls this while reading, to park tags the class does not declare, and
        /// while writing, to emit them again. With createIfMissing false the shared helper can
        /// return nothing when the slot is still null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// The tag number, not the property name or the declaration order, identifies the field on
        /// the wire. Renumbering or reusing a tag makes previously stored bytes decode into the
        /// wrong member.
        /// </summary>
        [ProtoMember(1)]
        public ulong career_uid
        {
            get
            {
                // An unset field reads as 0, so callers cannot tell "absent" from "zero" through
                // the getter. ShouldSerializecareer_uid is the only way to check presence.
                return __pbn__career_uid.GetValueOrDefault();
            }
            set
            {
                // The comparison goes through the getter, so null counts as 0. On a fresh
                // instance, assigning 0 returns here and leaves the field null and unserialized.
                // Assigning 7 and then 0 stores an explicit 0 that is written. A 0 that arrives on
                // the wire goes through this setter too, so it is also dropped.
                if (career_uid == value)
                {
                    return;
                }
                // The value is stored before IsChanged and the notification, so anything reacting
                // to OnPropertyChanged reads the new value back through the getter.
                __pbn__career_uid = value;
                IsChanged = true;
                OnPropertyChanged("career_uid");
            }
        }

        /// <summary>
        /// protobuf-net finds this method by its ShouldSerialize-plus-property-name pattern and
        /// skips tag 1 when it returns false. Renaming either the method or the property breaks the
        /// link silently, and the field is then always written.
        /// </summary>
        public bool ShouldSerializecareer_uid()
        {
            return __pbn__career_uid.HasValue;
        }

        /// <summary>
        /// Matched by protobuf-net's Reset-plus-name pattern. It returns the field to "absent" by
        /// writing the backing field directly, so, unlike the setter, it leaves IsChanged alone and
        /// calls no OnPropertyChanged.
        /// </summary>
        public void Resetcareer_uid()
        {
            __pbn__career_uid = null;
        }

        [ProtoMember(2)]
        public ulong track_uid
        {
            get
            {
                return __pbn__track_uid.GetValueOrDefault();
            }
            set
            {
                if (track_uid == value)
                {
                    return;
                }
                __pbn__track_uid = value;
                IsChanged = true;
                OnPropertyChanged("track_uid");
            }
        }

        public bool ShouldSerializetrack_uid()
        {
            return __pbn__track_uid.HasValue;
        }

        public void Resettrack_uid()
        {
            __pbn__track_uid = null;
        }

        [ProtoMember(3)]
        public uint track_level
        {
            get
            {
                return __pbn__track_level.GetValueOrDefault();
            }
            set
            {
                if (track_level == value)
                {
                    return;
                }
                __pbn__track_level = value;
                IsChanged = true;
                OnPropertyChanged("track_level");
            }
        }

        public bool ShouldSerializetrack_level()
        {
            return __pbn__track_level.HasValue;
        }

        public void Resettrack_level()
        {
            __pbn__track_level = null;
        }

        [ProtoMember(4)]
        public uint user_display_level
        {
            get
            {
                return __pbn__user_display_level.GetValueOrDefault();
            }
            set
            {
                if (user_display_level == value)
                {
                    return;
                }
                __pbn__user_display_level = value;
                IsChanged = true;
                OnPropertyChanged("user_display_level");
            }
        }

        public bool ShouldSerializeuser_display_level()
        {
            return __pbn__user_display_level.HasValue;
        }

        public void Resetuser_display_level()
        {
            __pbn__user_display_level = null;
        }

        /// <summary>
        /// Written as a varint, so small counts take few bytes: 300 needs two, while values of 2^63
        /// and above need ten.
        /// </summary>
        [ProtoMember(5)]
        public ulong time_left
        {
            get
            {
                return __pbn__time_left.GetValueOrDefault();
            }
            set
            {
                if (time_left == value)
                {
                    return;
                }
                __pbn__time_left = value;
                IsChanged = true;
                OnPropertyChanged("time_left");
            }
        }

        public bool ShouldSerializetime_left()
        {
            return __pbn__time_left.HasValue;
        }

        public void Resettime_left()
        {
            __pbn__time_left = null;
        }

        [ProtoMember(6)]
        public uint highest_level
        {
            get
            {
                return __pbn__highest_level.GetValueOrDefault();
            }
            set
            {
                if (highest_level == value)
                {
                    return;
                }
                __pbn__highest_level = value;
                IsChanged = true;
                OnPropertyChanged("highest_level");
            }
        }

        public bool ShouldSerializehighest_level()
        {
            return __pbn__highest_level.HasValue;
        }

        public void Resethighest_level()
        {
            __pbn__highest_level = null;
        }

        [ProtoMember(7)]
        public uint overmax_level
        {
            get
            {
                return __pbn__overmax_level.GetValueOrDefault();
            }
            set
            {
                if (overmax_level == value)
                {
                    return;
                }
                __pbn__overmax_level = value;
                IsChanged = true;
                OnPropertyChanged("overmax_level");
            }
        }

        public bool ShouldSerializeovermax_level()
        {
            return __pbn__overmax_level.HasValue;
        }

        public void Resetovermax_level()
        {
            __pbn__overmax_level = null;
        }

        [ProtoMember(8)]
        public uint daily_pay
        {
            get
            {
                return __pbn__daily_pay.GetValueOrDefault();
            }
            set
            {
                if (daily_pay == value)
                {
                    return;
                }
                __pbn__daily_pay = value;
                IsChanged = true;
                OnPropertyChanged("daily_pay");
            }
        }

        public bool ShouldSerializedaily_pay()
        {
            return __pbn__daily_pay.HasValue;
        }

        public void Resetdaily_pay()
        {
            __pbn__daily_pay = null;
        }

        [ProtoMember(9)]
        public uint days_worked
        {
            get
            {
                return __pbn__days_worked.GetValueOrDefault();
            }
            set
            {
                if (days_worked == value)
                {
                    return;
                }
                __pbn__days_worked = value;
                IsChanged = true;
                OnPropertyChanged("days_worked");
            }
        }

        public bool ShouldSerializedays_worked()
        {
            return __pbn__days_worked.HasValue;
        }

        public void Resetdays_worked()
        {
            __pbn__days_worked = null;
        }

        [ProtoMember(10)]
        public uint active_days_worked
        {
            get
            {
                return __pbn__active_days_worked.GetValueOrDefault();
            }
            set
            {
                if (active_days_worked == value)
                {
                    return;
                }
                __pbn__active_days_worked = value;
                IsChanged = true;
                OnPropertyChanged("active_days_worked");
            }
        }

        public bool ShouldSerializeactive_days_worked()
        {
            return __pbn__active_days_worked.HasValue;
        }

        public void Resetactive_days_worked()
        {
            __pbn__active_days_worked = null;
        }

        [ProtoMember(11)]
        public bool player_rewards_deferred
        {
            get
            {
                return __pbn__player_rewards_deferred.GetValueOrDefault();
            }
            set
            {
                // For the bool, false plays the role zero plays elsewhere: setting false on an
                // unset instance is a no-op and nothing is written for tag 11, while true, or
                // false after true, is stored and serialized.
                if (player_rewards_deferred == value)
                {
                    return;
                }
                __pbn__player_rewards_deferred = value;
                IsChanged = true;
                OnPropertyChanged("player_rewards_deferred");
            }
        }

        public bool ShouldSerializeplayer_rewards_deferred()
        {
            return __pbn__player_rewards_deferred.HasValue;
        }

        public void Resetplayer_rewards_deferred()
        {
            __pbn__player_rewards_deferred = null;
        }

        /// <summary>
        /// This is the last scalar on the class. Any new field needs an unused tag above 12, its
        /// own nullable backing field, and a matching ShouldSerialize/Reset pair to keep the
        /// presence behaviour.
        /// </summary>
        [ProtoMember(12)]
        public uint schedule_shift_type
        {
            get
            {
                return __pbn__schedule_shift_type.GetValueOrDefault();
            }
            set
            {
                if (schedule_shift_type == value)
                {
                    return;
                }
                __pbn__schedule_shift_type = value;
                IsChanged = true;
                OnPropertyChanged("schedule_shift_type");
            }
        }

        public bool ShouldSerializeschedule_shift_type()
        {
            return __pbn__schedule_shift_type.HasValue;
        }

        public void Resetschedule_shift_type()
        {
            __pbn__schedule_shift_type = null;
        }
    }

    /// <summary>
    /// Two reference-typed members and no nullable scalars, so there is no ShouldSerialize/Reset
    /// pair. A member is left out of the output when its reference is null.
    /// </summary>
    [ProtoContract]
    public class PhotoPair : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ResourceKey _before_photo;
        private ResourceKey _after_photo;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ResourceKey before_photo
        {
            get
            {
                return _before_photo;
            }
            set
            {
                // object.Equals returns true when both sides are null or the same instance, and
                // otherwise defers to ResourceKey's own Equals. Whether an equal-valued but
                // distinct key counts as a change depends on that type's equality.
                if (object.Equals(_before_photo, value))
                {
                    return;
                }
                _before_photo = value;
                IsChanged = true;
                OnPropertyChanged("before_photo");
            }
        }

        [ProtoMember(2)]
        public ResourceKey after_photo
        {
            get
            {
                return _after_photo;
            }
            set
            {
                if (object.Equals(_after_photo, value))
                {
                    return;
                }
                _after_photo = value;
                IsChanged = true;
                OnPropertyChanged("after_photo");
            }
        }
    }

    /// <summary>
    /// Mixes the two member styles: tag 1 is a nullable scalar with presence tracking, and tag 2 is
    /// a reference whose presence is simply whether it is null.
    /// </summary>
    [ProtoContract]
    public class HiLowResPhotoPair : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__hi_res_photo_instance;
        private ResourceKey _low_res_photo;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Unlike customer_sim_id in GigHistoryEntry, this identifier carries no FixedSize option,
        /// so it is encoded as a varint.
        /// </summary>
        [ProtoMember(1)]
        public ulong hi_res_photo_instance
        {
            get
            {
                return __pbn__hi_res_photo_instance.GetValueOrDefault();
            }
            set
            {
                if (hi_res_photo_instance == value)
                {
                    return;
                }
                __pbn__hi_res_photo_instance = value;
                IsChanged = true;
                OnPropertyChanged("hi_res_photo_instance");
            }
        }

        public bool ShouldSerializehi_res_photo_instance()
        {
            return __pbn__hi_res_photo_instance.HasValue;
        }

        public void Resethi_res_photo_instance()
        {
            __pbn__hi_res_photo_instance = null;
        }

        [ProtoMember(2)]
        public ResourceKey low_res_photo
        {
            get
            {
                return _low_res_photo;
            }
            set
            {
                if (object.Equals(_low_res_photo, value))
                {
                    return;
                }
                _low_res_photo = value;
                IsChanged = true;
                OnPropertyChanged("low_res_photo");
            }
        }
    }

    /// <summary>
    /// The widest message here. It has nine scalar or reference fields and four repeated fields,
    /// and its tags are declared out of numeric order (7 and 8 first, 11 between 6 and 9). That
    /// declaration order has no effect on the wire.
    /// </summary>
    [ProtoContract]
    public class GigHistoryEntry : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// The lists are created up front, so the get-only properties never return null.
        /// Deserialization then has an existing list to add into.
        /// </summary>
        private List<ResourceKey> _after_photos = new List<ResourceKey>();
        private List<ResourceKey> _before_photos = new List<ResourceKey>();
        private ulong? __pbn__customer_sim_id;
        private ulong? __pbn__client_lot_id;
        private ulong? __pbn__gig_id;
        private ulong? __pbn__career_id;
        private uint? __pbn__gig_result;
        private string __pbn__client_hh_name;
        private List<PhotoPair> _selected_pairs = new List<PhotoPair>();
        private uint? __pbn__gig_lot_type;
        private LocalizedString _project_title;
        private float? __pbn__gig_score;
        private List<HiLowResPhotoPair> _hi_low_res_pairs = new List<HiLowResPhotoPair>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// With no setter, protobuf-net fills the existing list by appending. Deserializing into an
        /// instance that already holds photos adds to them rather than replacing them. Adding or
        /// removing items also bypasses IsChanged and OnPropertyChanged.
        /// </summary>
        [ProtoMember(7)]
        public List<ResourceKey> after_photos => _after_photos;

        [ProtoMember(8)]
        public List<ResourceKey> before_photos => _before_photos;

        /// <summary>
        /// FixedSize encodes the ulong as fixed64, always 8 bytes. The value 5 takes 8 bytes
        /// instead of 1 as a varint, but a value with the top bit set takes 8 instead of 10.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong customer_sim_id
        {
            get
            {
                return __pbn__customer_sim_id.GetValueOrDefault();
            }
            set
            {
                if (customer_sim_id == value)
                {
                    return;
                }
                __pbn__customer_sim_id = value;
                IsChanged = true;
                OnPropertyChanged("customer_sim_id");
            }
        }

        public bool ShouldSerializecustomer_sim_id()
        {
            return __pbn__customer_sim_id.HasValue;
        }

        public void Resetcustomer_sim_id()
        {
            __pbn__customer_sim_id = null;
        }

        [ProtoMember(2)]
        public ulong client_lot_id
        {
            get
            {
                return __pbn__client_lot_id.GetValueOrDefault();
            }
            set
            {
                if (client_lot_id == value)
                {
                    return;
                }
                __pbn__client_lot_id = value;
                IsChanged = true;
                OnPropertyChanged("client_lot_id");
            }
        }

        public bool ShouldSerializeclient_lot_id()
        {
            return __pbn__client_lot_id.HasValue;
        }

        public void Resetclient_lot_id()
        {
            __pbn__client_lot_id = null;
        }

        [ProtoMember(3)]
        public ulong gig_id
        {
            get
            {
                return __pbn__gig_id.GetValueOrDefault();
            }
            set
            {
                if (gig_id == value)
                {
                    return;
                }
                __pbn__gig_id = value;
                IsChanged = true;
                OnPropertyChanged("gig_id");
            }
        }

        public bool ShouldSerializegig_id()
        {
            return __pbn__gig_id.HasValue;
        }

        public void Resetgig_id()
        {
            __pbn__gig_id = null;
        }

        [ProtoMember(4)]
        public ulong career_id
        {
            get
            {
                return __pbn__career_id.GetValueOrDefault();
            }
            set
            {
                if (career_id == value)
                {
                    return;
                }
                __pbn__career_id = value;
                IsChanged = true;
                OnPropertyChanged("career_id");
            }
        }

        public bool ShouldSerializecareer_id()
        {
            return __pbn__career_id.HasValue;
        }

        public void Resetcareer_id()
        {
            __pbn__career_id = null;
        }

        [ProtoMember(5)]
        public uint gig_result
        {
            get
            {
                return __pbn__gig_result.GetValueOrDefault();
            }
            set
            {
                if (gig_result == value)
                {
                    return;
                }
                __pbn__gig_result = value;
                IsChanged = true;
                OnPropertyChanged("gig_result");
            }
        }

        public bool ShouldSerializegig_result()
        {
            return __pbn__gig_result.HasValue;
        }

        public void Resetgig_result()
        {
            __pbn__gig_result = null;
        }

        /// <summary>
        /// The getter never returns null: an unset name reads as the empty string. The null state
        /// stays visible only through ShouldSerializeclient_hh_name.
        /// </summary>
        [ProtoMember(6)]
        [DefaultValue("")]
        public string client_hh_name
        {
            get
            {
                return __pbn__client_hh_name ?? "";
            }
            set
            {
                // Unlike the numeric setters, this compares against the raw field, not the getter.
                // On a fresh instance, assigning "" compares null with "" and finds them unequal,
                // so it stores "", makes the field present and serializes an empty string.
                // Assigning null later stores null and hides it again.
                if (string.Equals(__pbn__client_hh_name, value, StringComparison.Ordinal))
                {
                    return;
                }
                __pbn__client_hh_name = value;
                IsChanged = true;
                OnPropertyChanged("client_hh_name");
            }
        }

        public bool ShouldSerializeclient_hh_name()
        {
            return __pbn__client_hh_name != null;
        }

        public void Resetclient_hh_name()
        {
            __pbn__client_hh_name = null;
        }

        /// <summary>
        /// Each PhotoPair is written as a nested message under tag 11, and the list follows the
        /// same append-on-read rule as the photo lists.
        /// </summary>
        [ProtoMember(11)]
        public List<PhotoPair> selected_pairs => _selected_pairs;

        [ProtoMember(9)]
        public uint gig_lot_type
        {
            get
            {
                return __pbn__gig_lot_type.GetValueOrDefault();
            }
            set
            {
                if (gig_lot_type == value)
                {
                    return;
                }
                __pbn__gig_lot_type = value;
                IsChanged = true;
                OnPropertyChanged("gig_lot_type");
            }
        }

        public bool ShouldSerializegig_lot_type()
        {
            return __pbn__gig_lot_type.HasValue;
        }

        public void Resetgig_lot_type()
        {
            __pbn__gig_lot_type = null;
        }

        /// <summary>
        /// Presence depends only on the reference being non-null. The equality check relies on
        /// LocalizedString's Equals, as with ResourceKey.
        /// </summary>
        [ProtoMember(10)]
        public LocalizedString project_title
        {
            get
            {
                return _project_title;
            }
            set
            {
                if (object.Equals(_project_title, value))
                {
                    return;
                }
                _project_title = value;
                IsChanged = true;
                OnPropertyChanged("project_title");
            }
        }

        [ProtoMember(12)]
        public float gig_score
        {
            get
            {
                return __pbn__gig_score.GetValueOrDefault();
            }
            set
            {
                // Float equality applies here: NaN never equals itself, so assigning NaN always
                // stores, sets IsChanged and notifies, even when the value is already NaN. An
                // unset score reads as 0 and skips a 0 assignment, like the other scalars.
                if (gig_score == value)
                {
                    return;
                }
                __pbn__gig_score = value;
                IsChanged = true;
                OnPropertyChanged("gig_score");
            }
        }

        public bool ShouldSerializegig_score()
        {
            return __pbn__gig_score.HasValue;
        }

        public void Resetgig_score()
        {
            __pbn__gig_score = null;
        }

        /// <summary>
        /// Each entry is a nested message under tag 13. Its own hi_res_photo_instance keeps
        /// per-item presence tracking.
        /// </summary>
        [ProtoMember(13)]
        public List<HiLowResPhotoPair> hi_low_res_pairs => _hi_low_res_pairs;
    }

    /// <summary>
    /// Carries the same two fields as GigHistoryEntry's tags 1 and 2, with the same encodings:
    /// fixed64 for customer_sim_id and varint for client_lot_id. The two messages therefore agree
    /// on those tags' bytes.
    /// </summary>
    [ProtoContract]
    public class GigHistoryKey : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__customer_sim_id;
        private ulong? __pbn__client_lot_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong customer_sim_id
        {
            get
            {
                return __pbn__customer_sim_id.GetValueOrDefault();
            }
            set
            {
                if (customer_sim_id == value)
                {
                    return;
                }
                __pbn__customer_sim_id = value;
                IsChanged = true;
                OnPropertyChanged("customer_sim_id");
            }
        }

        public bool ShouldSerializecustomer_sim_id()
        {
            return __pbn__customer_sim_id.HasValue;
        }

        public void Resetcustomer_sim_id()
        {
            __pbn__customer_sim_id = null;
        }

        [ProtoMember(2)]
        public ulong client_lot_id
        {
            get
            {
                return __pbn__client_lot_id.GetValueOrDefault();
            }
            set
            {
                if (client_lot_id == value)
                {
                    return;
                }
                __pbn__client_lot_id = value;
                IsChanged = true;
                OnPropertyChanged("client_lot_id");
            }
        }

        public bool ShouldSerializeclient_lot_id()
        {
            return __pbn__client_lot_id.HasValue;
        }

        public void Resetclient_lot_id()
        {
            __pbn__client_lot_id = null;
        }
    }

    /// <summary>
    /// Four scalar fields with presence tracking. Only required_zone_id uses fixed64, and the other
    /// three are varints.
    /// </summary>
    [ProtoContract]
    public class CareerEventData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__career_event_id;
        private ulong? __pbn__required_zone_id;
        private ulong? __pbn__event_situation_id;
        private uint? __pbn__state;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong career_event_id
        {
            get
            {
                return __pbn__career_event_id.GetValueOrDefault();
            }
            set
            {
                if (career_event_id == value)
                {
                    return;
                }
                __pbn__career_event_id = value;
                IsChanged = true;
                OnPropertyChanged("career_event_id");
            }
        }

        public bool ShouldSerializecareer_event_id()
        {
            return __pbn__career_event_id.HasValue;
        }

        public void Resetcareer_event_id()
        {
            __pbn__career_event_id = null;
        }

        /// <summary>
        /// Fixed64, so this field always costs 8 bytes plus its tag whenever present, whatever its
        /// value.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong required_zone_id
        {
            get
            {
                return __pbn__required_zone_id.GetValueOrDefault();
            }
            set
            {
                if (required_zone_id == value)
                {
                    return;
                }
                __pbn__required_zone_id = value;
                IsChanged = true;
                OnPropertyChanged("required_zone_id");
            }
        }

        public bool ShouldSerializerequired_zone_id()
        {
            return __pbn__required_zone_id.HasValue;
        }

        public void Resetrequired_zone_id()
        {
            __pbn__required_zone_id = null;
        }

        [ProtoMember(3)]
        public ulong event_situation_id
        {
            get
            {
                return __pbn__event_situation_id.GetValueOrDefault();
            }
            set
            {
                if (event_situation_id == value)
                {
                    return;
                }
                __pbn__event_situation_id = value;
                IsChanged = true;
                OnPropertyChanged("event_situation_id");
            }
        }

        public bool ShouldSerializeevent_situation_id()
        {
            return __pbn__event_situation_id.HasValue;
        }

        public void Resetevent_situation_id()
        {
            __pbn__event_situation_id = null;
        }

        /// <summary>
        /// Stored as a plain uint, with no range check in the setter, so any 32-bit value is
        /// accepted and serialized.
        /// </summary>
        [ProtoMember(4)]
        public uint state
        {
            get
            {
                return __pbn__state.GetValueOrDefault();
            }
            set
            {
                if (state == value)
                {
                    return;
                }
                __pbn__state = value;
                IsChanged = true;
                OnPropertyChanged("state");
            }
        }

        public bool ShouldSerializestate()
        {
            return __pbn__state.HasValue;
        }

        public void Resetstate()
        {
            __pbn__state = null;
        }
    }

    /// <summary>
    /// Combines a repeated nested message with one optional nested message. Neither has
    /// ShouldSerialize/Reset methods: the list is always present, and the seed is omitted when
    /// null.
    /// </summary>
    [ProtoContract]
    public class CareerEventManagerData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private List<CareerEventData> _career_events = new List<CareerEventData>();
        private SituationSeedData _scorable_situation_seed;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Get-only and pre-created like the lists in GigHistoryEntry, so deserialization appends
        /// CareerEventData items, and changing the list itself does not set IsChanged.
        /// </summary>
        [ProtoMember(1)]
        public List<CareerEventData> career_events => _career_events;

        [ProtoMember(2)]
        public SituationSeedData scorable_situation_seed
        {
            get
            {
                return _scorable_situation_seed;
            }
            set
            {
                // Change detection depends on SituationSeedData's Equals through object.Equals,
                // with two nulls counting as equal.
                if (object.Equals(_scorable_situation_seed, value))
                {
                    return;
                }
                _scorable_situation_seed = value;
                IsChanged = true;
                OnPropertyChanged("scorable_situation_seed");
            }
        }
    }

    /// <summary>
    /// Every field here uses fixed64, including the two arrays. The arrays are reference members
    /// with no presence methods, and they start out null rather than empty.
    /// </summary>
    [ProtoContract]
    public class DetectiveCareerData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__active_criminal_sim_id;
        private ulong? __pbn__crime_scene_event_id;
        private ulong[] _unused_clue_ids;
        private ulong[] _used_clue_ids;
        private ulong? __pbn__case_start_time_in_minutes;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong active_criminal_sim_id
        {
            get
            {
                return __pbn__active_criminal_sim_id.GetValueOrDefault();
            }
            set
            {
                if (active_criminal_sim_id == value)
                {
                    return;
                }
                __pbn__active_criminal_sim_id = value;
                IsChanged = true;
                OnPropertyChanged("active_criminal_sim_id");
            }
        }

        public bool ShouldSerializeactive_criminal_sim_id()
        {
            return __pbn__active_criminal_sim_id.HasValue;
        }

        public void Resetactive_criminal_sim_id()
        {
            __pbn__active_criminal_sim_id = null;
        }

        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong crime_scene_event_id
        {
            get
            {
                return __pbn__crime_scene_event_id.GetValueOrDefault();
            }
            set
            {
                if (crime_scene_event_id == value)
                {
                    return;
                }
                __pbn__crime_scene_event_id = value;
                IsChanged = true;
                OnPropertyChanged("crime_scene_event_id");
            }
        }

        public bool ShouldSerializecrime_scene_event_id()
        {
            return __pbn__crime_scene_event_id.HasValue;
        }

        public void Resetcrime_scene_event_id()
        {
            __pbn__crime_scene_event_id = null;
        }

        /// <summary>
        /// FixedSize applies to each element, so an array of three ids costs 24 bytes of values
        /// plus framing. A null array is not written at all.
        /// </summary>
        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong[] unused_clue_ids
        {
            get
            {
                return _unused_clue_ids;
            }
            set
            {
                // Arrays do not override Equals, so this is a reference check. Assigning a new
                // array with identical contents still stores it and sets IsChanged. Editing an
                // element in place goes through no setter, so it is never flagged.
                if (object.Equals(_unused_clue_ids, value))
                {
                    return;
                }
                _unused_clue_ids = value;
                IsChanged = true;
                OnPropertyChanged("unused_clue_ids");
            }
        }

        [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
        public ulong[] used_clue_ids
        {
            get
            {
                return _used_clue_ids;
            }
            set
            {
                if (object.Equals(_used_clue_ids, value))
                {
                    return;
                }
                _used_clue_ids = value;
                IsChanged = true;
                OnPropertyChanged("used_clue_ids");
            }
        }

        /// <summary>
        /// Fixed64 like the rest of this class, so even a small minute count costs 8 bytes.
        /// </summary>
        [ProtoMember(5, DataFormat = DataFormat.FixedSize)]
        public ulong case_start_time_in_minutes
        {
            get
            {
                return __pbn__case_start_time_in_minutes.GetValueOrDefault();
            }
            set
            {
                if (case_start_time_in_minutes == value)
                {
                    return;
                }
                __pbn__case_start_time_in_minutes = value;
                IsChanged = true;
                OnPropertyChanged("case_start_time_in_minutes");
            }
        }

        public bool ShouldSerializecase_start_time_in_minutes()
        {
            return __pbn__case_start_time_in_minutes.HasValue;
        }

        public void Resetcase_start_time_in_minutes()
        {
            __pbn__case_start_time_in_minutes = null;
        }
    }

    /// <summary>
    /// Pairs an id with a signed day count. The id here is fixed64, whereas CareerEventData writes
    /// its career_event_id as a varint, so the two tag-1 fields differ on the wire.
    /// </summary>
    [ProtoContract]
    public class CareerEventCooldown : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__career_event_id;
        private int? __pbn__day;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Same name as CareerEventData.career_event_id but a different encoding. Copying raw field
        /// bytes between the two messages would not decode to the same value.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong career_event_id
        {
            get
            {
                return __pbn__career_event_id.GetValueOrDefault();
            }
            set
            {
                if (career_event_id == value)
                {
                    return;
                }
                __pbn__career_event_id = value;
                IsChanged = true;
                OnPropertyChanged("career_event_id");
            }
        }

        public bool ShouldSerializecareer_event_id()
        {
            return __pbn__career_event_id.HasValue;
        }

        public void Resetcareer_event_id()
        {
            __pbn__career_event_id = null;
        }

        /// <summary>
        /// The int is written as a standard varint, not zigzag. Any negative day, such as -1,
        /// therefore takes ten bytes, while 0 to 127 take one.
        /// </summary>
        [ProtoMember(2)]
        public int day
        {
            get
            {
                return __pbn__day.GetValueOrDefault();
            }
            set
            {
                if (day == value)
                {
                    return;
                }
                __pbn__day = value;
                IsChanged = true;
                OnPropertyChanged("day");
            }
        }

        public bool ShouldSerializeday()
        {
            return __pbn__day.HasValue;
        }

        /// <summary>
        /// Marks the day as absent again without notifying, so a later read returns 0 and
        /// serialization skips tag 2.
        /// </summary>
        public void Resetday()
        {
            __pbn__day = null;
        }
    }
}
