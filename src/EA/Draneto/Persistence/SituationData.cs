/*
 * Defines the protobuf-net message contracts for persisted situation state, and each contract is
 * also a change-notifying view model. AllSituationData is the root: it holds a list of
 * SituationSeedData seeds, a list of SituationBlacklistData entries and two optional ids, and each
 * blacklist entry groups SituationBlacklistTagData items under one sim_id. Every property setter
 * returns early on an equal value; otherwise it stores the value, sets IsChanged and raises
 * OnPropertyChanged with the property's name. Optional scalars keep a nullable backing field, so
 * protobuf-net writes only values that were explicitly assigned, and the Reset methods clear them
 * back to unset. Each class keeps wire fields it has no member for in an extension object, so they
 * are written back out on reserialization.
 */
using ProtoBuf;
using SolneNia.Core;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// One seed entry. protobuf-net identifies each member by its ProtoMember number, not by name
    /// or declaration order, and ViewModelBase supplies IsChanged and OnPropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SituationSeedData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stores fields read from the wire that have no matching ProtoMember here, so
        /// reserializing this object carries them along instead of dropping them.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The field is passed by ref so the helper can create the extension object and store
            // it here on first use when createIfMissing is true.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Required ids use a plain, non-nullable backing field. There is no unset state and no
        /// ShouldSerialize/Reset pair, and IsRequired makes protobuf-net write the value even when
        /// it is 0.
        /// </summary>
        private ulong _situation_type_id;
        /// <summary>
        /// FixedSize writes the ulong as a fixed 8-byte value rather than a varint. Changing the
        /// DataFormat changes the bytes written for this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong situation_type_id
        {
            get { return _situation_type_id; }
            set
            {
                // This guard stops a repeated assignment of the same value from setting IsChanged
                // or raising a notification.
                if (_situation_type_id == value)
                    return;

                _situation_type_id = value;

                // IsChanged is set before the event is raised, so handlers of OnPropertyChanged
                // already see the object marked as changed.
                IsChanged = true;
                OnPropertyChanged("situation_type_id");
            }
        }

        private ulong _situation_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong situation_id
        {
            get { return _situation_id; }
            set
            {
                if (_situation_id == value)
                    return;

                _situation_id = value;

                IsChanged = true;
                OnPropertyChanged("situation_id");
            }
        }

        /// <summary>
        /// In the optional-scalar pattern, null means never assigned, and the getter maps null to
        /// 0.
        /// </summary>
        private uint? __pbn__seed_purpose;
        [global::ProtoBuf.ProtoMember(3)]
        public uint seed_purpose
        {
            get { return __pbn__seed_purpose ?? default(uint); }
            set
            {
                // The setter compares against the getter, not the backing field. On an unset field
                // the getter yields 0, so assigning 0 returns early, the field stays null,
                // ShouldSerializeseed_purpose stays false, and 0 is never written.
                if (seed_purpose == value)
                    return;

                __pbn__seed_purpose = value;

                IsChanged = true;
                OnPropertyChanged("seed_purpose");
            }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize plus the member name to decide whether to write the
        /// member. This returns true only after the setter has stored a value.
        /// </summary>
        public bool ShouldSerializeseed_purpose() { return __pbn__seed_purpose != null; }
        /// <summary>
        /// Returns the field to unset without setting IsChanged or raising a notification. The
        /// getter then reports 0 again and the member is not written.
        /// </summary>
        public void Resetseed_purpose() { __pbn__seed_purpose = null; }

        private bool? __pbn__invite_only;
        [global::ProtoBuf.ProtoMember(4)]
        public bool invite_only
        {
            get { return __pbn__invite_only ?? default(bool); }
            set
            {
                if (invite_only == value)
                    return;

                __pbn__invite_only = value;

                IsChanged = true;
                OnPropertyChanged("invite_only");
            }
        }
        public bool ShouldSerializeinvite_only() { return __pbn__invite_only != null; }
        public void Resetinvite_only() { __pbn__invite_only = null; }

        private ulong? __pbn__host_sim_id;
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong host_sim_id
        {
            get { return __pbn__host_sim_id ?? default(ulong); }
            set
            {
                if (host_sim_id == value)
                    return;

                __pbn__host_sim_id = value;

                IsChanged = true;
                OnPropertyChanged("host_sim_id");
            }
        }
        public bool ShouldSerializehost_sim_id() { return __pbn__host_sim_id != null; }
        public void Resethost_sim_id() { __pbn__host_sim_id = null; }

        /// <summary>
        /// Repeated field: the getter-only list is created with the object, and deserialization
        /// adds items to it. Adding or removing items goes through no setter, so neither IsChanged
        /// nor a notification fires.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public List<SituationAssignmentData> assignments { get; } = new List<SituationAssignmentData>();

        private bool? __pbn__user_facing;
        [global::ProtoBuf.ProtoMember(7)]
        public bool user_facing
        {
            get { return __pbn__user_facing ?? default(bool); }
            set
            {
                if (user_facing == value)
                    return;

                __pbn__user_facing = value;

                IsChanged = true;
                OnPropertyChanged("user_facing");
            }
        }
        public bool ShouldSerializeuser_facing() { return __pbn__user_facing != null; }
        public void Resetuser_facing() { __pbn__user_facing = null; }

        /// <summary>
        /// Float values are compared with ==. NaN is unequal to itself, so assigning NaN stores it
        /// and notifies every time. -0.0 equals 0.0, so assigning -0.0 to an unset field returns
        /// early and leaves it unset.
        /// </summary>
        private float? __pbn__duration;
        [global::ProtoBuf.ProtoMember(8)]
        public float duration
        {
            get { return __pbn__duration ?? default(float); }
            set
            {
                // For example, with duration unset the getter returns 0. Assigning 2.5 passes the
                // check, stores 2.5 and makes ShouldSerializeduration return true.
                if (duration == value)
                    return;

                __pbn__duration = value;

                IsChanged = true;
                OnPropertyChanged("duration");
            }
        }
        public bool ShouldSerializeduration() { return __pbn__duration != null; }
        public void Resetduration() { __pbn__duration = null; }

        private ulong? __pbn__zone_id;
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get { return __pbn__zone_id ?? default(ulong); }
            set
            {
                if (zone_id == value)
                    return;

                __pbn__zone_id = value;

                IsChanged = true;
                OnPropertyChanged("zone_id");
            }
        }
        public bool ShouldSerializezone_id() { return __pbn__zone_id != null; }
        public void Resetzone_id() { __pbn__zone_id = null; }

        [global::ProtoBuf.ProtoMember(10)]
        public List<SituationJobAndRoleState> jobs_and_role_states { get; } = new List<SituationJobAndRoleState>();

        private ulong? __pbn__create_time;
        /// <summary>
        /// This member has no FixedSize format, so it is written as a varint, which takes fewer
        /// bytes for small values than the fixed 8-byte ids.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11)]
        public ulong create_time
        {
            get { return __pbn__create_time ?? default(ulong); }
            set
            {
                if (create_time == value)
                    return;

                __pbn__create_time = value;

                IsChanged = true;
                OnPropertyChanged("create_time");
            }
        }
        public bool ShouldSerializecreate_time() { return __pbn__create_time != null; }
        public void Resetcreate_time() { __pbn__create_time = null; }

        private float? __pbn__score;
        [global::ProtoBuf.ProtoMember(12)]
        public float score
        {
            get { return __pbn__score ?? default(float); }
            set
            {
                if (score == value)
                    return;

                __pbn__score = value;

                IsChanged = true;
                OnPropertyChanged("score");
            }
        }
        public bool ShouldSerializescore() { return __pbn__score != null; }
        public void Resetscore() { __pbn__score = null; }

        /// <summary>
        /// Nested-message properties have no nullable wrapper. A null reference means the message
        /// is absent, and protobuf-net omits a null member.
        /// </summary>
        private SituationSimpleSeedlingData _simple_data;
        [global::ProtoBuf.ProtoMember(13)]
        public SituationSimpleSeedlingData simple_data
        {
            get { return _simple_data; }
            set
            {
                // The static object.Equals returns true when both references are the same or both
                // are null. Otherwise it calls the type's Equals, which compares references unless
                // that type overrides it.
                if (Equals(_simple_data, value))
                    return;

                _simple_data = value;

                IsChanged = true;
                OnPropertyChanged("simple_data");
            }
        }

        /// <summary>
        /// Same pattern as simple_data. Assigning a different instance notifies even if its
        /// contents match, unless the type overrides Equals.
        /// </summary>
        private SituationComplexSeedlingData _complex_data;
        [global::ProtoBuf.ProtoMember(14)]
        public SituationComplexSeedlingData complex_data
        {
            get { return _complex_data; }
            set
            {
                if (Equals(_complex_data, value))
                    return;

                _complex_data = value;

                IsChanged = true;
                OnPropertyChanged("complex_data");
            }
        }

        /// <summary>
        /// Optional fixed-size id. While it is unset the getter reports 0, the same value an
        /// explicit 0 would report, so only the ShouldSerialize method tells the two cases apart.
        /// </summary>
        private ulong? __pbn__filter_requesting_sim_id;
        [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong filter_requesting_sim_id
        {
            get { return __pbn__filter_requesting_sim_id ?? default(ulong); }
            set
            {
                if (filter_requesting_sim_id == value)
                    return;

                __pbn__filter_requesting_sim_id = value;

                IsChanged = true;
                OnPropertyChanged("filter_requesting_sim_id");
            }
        }
        public bool ShouldSerializefilter_requesting_sim_id() { return __pbn__filter_requesting_sim_id != null; }
        public void Resetfilter_requesting_sim_id() { __pbn__filter_requesting_sim_id = null; }

        /// <summary>
        /// Mutating fields inside the assigned goal_tracker_data does not mark this object changed.
        /// Only replacing the reference through this setter does.
        /// </summary>
        private SituationGoalTrackerData _goal_tracker_data;
        [global::ProtoBuf.ProtoMember(16)]
        public SituationGoalTrackerData goal_tracker_data
        {
            get { return _goal_tracker_data; }
            set
            {
                if (Equals(_goal_tracker_data, value))
                    return;

                _goal_tracker_data = value;

                IsChanged = true;
                OnPropertyChanged("goal_tracker_data");
            }
        }

        /// <summary>
        /// Encoded as a varint like create_time. Unset reads as 0.
        /// </summary>
        private ulong? __pbn__start_time;
        [global::ProtoBuf.ProtoMember(17)]
        public ulong start_time
        {
            get { return __pbn__start_time ?? default(ulong); }
            set
            {
                if (start_time == value)
                    return;

                __pbn__start_time = value;

                IsChanged = true;
                OnPropertyChanged("start_time");
            }
        }
        public bool ShouldSerializestart_time() { return __pbn__start_time != null; }
        public void Resetstart_time() { __pbn__start_time = null; }

        /// <summary>
        /// Optional fixed-size id that follows the same nullable pattern as host_sim_id.
        /// </summary>
        private ulong? __pbn__active_household_id;
        [global::ProtoBuf.ProtoMember(18, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong active_household_id
        {
            get { return __pbn__active_household_id ?? default(ulong); }
            set
            {
                if (active_household_id == value)
                    return;

                __pbn__active_household_id = value;

                IsChanged = true;
                OnPropertyChanged("active_household_id");
            }
        }
        public bool ShouldSerializeactive_household_id() { return __pbn__active_household_id != null; }
        public void Resetactive_household_id() { __pbn__active_household_id = null; }

        private bool? __pbn__scoring_enabled;
        [global::ProtoBuf.ProtoMember(19)]
        public bool scoring_enabled
        {
            get { return __pbn__scoring_enabled ?? default(bool); }
            set
            {
                if (scoring_enabled == value)
                    return;

                __pbn__scoring_enabled = value;

                IsChanged = true;
                OnPropertyChanged("scoring_enabled");
            }
        }
        public bool ShouldSerializescoring_enabled() { return __pbn__scoring_enabled != null; }
        public void Resetscoring_enabled() { __pbn__scoring_enabled = null; }

        /// <summary>
        /// This optional bool defaults to true. An unset field reads true, so assigning true leaves
        /// it null and unwritten, while assigning false stores false and
        /// ShouldSerializemain_goal_visibility turns true.
        /// </summary>
        private bool? __pbn__main_goal_visibility;
        [global::ProtoBuf.ProtoMember(20)]
        [DefaultValue(true)]
        public bool main_goal_visibility
        {
            // The fallback here is true rather than default(bool). It matches the
            // DefaultValue(true) attribute above, so the getter and the declared default agree.
            get { return __pbn__main_goal_visibility ?? true; }
            set
            {
                if (main_goal_visibility == value)
                    return;

                __pbn__main_goal_visibility = value;

                IsChanged = true;
                OnPropertyChanged("main_goal_visibility");
            }
        }
        public bool ShouldSerializemain_goal_visibility() { return __pbn__main_goal_visibility != null; }
        public void Resetmain_goal_visibility() { __pbn__main_goal_visibility = null; }

        private ulong? __pbn__linked_sim_id;
        [global::ProtoBuf.ProtoMember(21, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong linked_sim_id
        {
            get { return __pbn__linked_sim_id ?? default(ulong); }
            set
            {
                if (linked_sim_id == value)
                    return;

                __pbn__linked_sim_id = value;

                IsChanged = true;
                OnPropertyChanged("linked_sim_id");
            }
        }
        public bool ShouldSerializelinked_sim_id() { return __pbn__linked_sim_id != null; }
        public void Resetlinked_sim_id() { __pbn__linked_sim_id = null; }

        /// <summary>
        /// The icon type comes from another namespace. Equality and notification follow the same
        /// reference rules as the other nested messages.
        /// </summary>
        private EA.Draneto.Network.IconInfo _special_object_icon;
        [global::ProtoBuf.ProtoMember(22)]
        public EA.Draneto.Network.IconInfo special_object_icon
        {
            get { return _special_object_icon; }
            set
            {
                if (Equals(_special_object_icon, value))
                    return;

                _special_object_icon = value;

                IsChanged = true;
                OnPropertyChanged("special_object_icon");
            }
        }

        /// <summary>
        /// This array field has no nullable wrapper, and a null array is not written.
        /// </summary>
        private ulong[] _situation_activity_ids;
        [global::ProtoBuf.ProtoMember(23, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] situation_activity_ids
        {
            get { return _situation_activity_ids; }
            set
            {
                // Equals on arrays compares references. A new array with identical contents counts
                // as a change, while editing elements in place neither sets IsChanged nor
                // notifies.
                if (Equals(_situation_activity_ids, value))
                    return;

                _situation_activity_ids = value;

                IsChanged = true;
                OnPropertyChanged("situation_activity_ids");
            }
        }

        /// <summary>
        /// Another nested message, with the same reference-based change detection as simple_data.
        /// </summary>
        private SituationSpecialObject _special_object;
        [global::ProtoBuf.ProtoMember(24)]
        public SituationSpecialObject special_object
        {
            get { return _special_object; }
            set
            {
                if (Equals(_special_object, value))
                    return;

                _special_object = value;

                IsChanged = true;
                OnPropertyChanged("special_object");
            }
        }

        /// <summary>
        /// Unlike the id fields, this ulong and guest_attire_style are varint-encoded because they
        /// have no FixedSize format.
        /// </summary>
        private ulong? __pbn__guest_attire_color;
        [global::ProtoBuf.ProtoMember(25)]
        public ulong guest_attire_color
        {
            get { return __pbn__guest_attire_color ?? default(ulong); }
            set
            {
                if (guest_attire_color == value)
                    return;

                __pbn__guest_attire_color = value;

                IsChanged = true;
                OnPropertyChanged("guest_attire_color");
            }
        }
        public bool ShouldSerializeguest_attire_color() { return __pbn__guest_attire_color != null; }
        public void Resetguest_attire_color() { __pbn__guest_attire_color = null; }

        private ulong? __pbn__guest_attire_style;
        [global::ProtoBuf.ProtoMember(26)]
        public ulong guest_attire_style
        {
            get { return __pbn__guest_attire_style ?? default(ulong); }
            set
            {
                if (guest_attire_style == value)
                    return;

                __pbn__guest_attire_style = value;

                IsChanged = true;
                OnPropertyChanged("guest_attire_style");
            }
        }
        public bool ShouldSerializeguest_attire_style() { return __pbn__guest_attire_style != null; }
        public void Resetguest_attire_style() { __pbn__guest_attire_style = null; }

        /// <summary>
        /// DefaultValue(false) matches the getter's default(bool) fallback, so an unset field and
        /// an explicit false both read false. Only the explicit false is written.
        /// </summary>
        private bool? __pbn__spawn_sims_during_zone_spin_up;
        [global::ProtoBuf.ProtoMember(27)]
        [DefaultValue(false)]
        public bool spawn_sims_during_zone_spin_up
        {
            get { return __pbn__spawn_sims_during_zone_spin_up ?? default(bool); }
            set
            {
                // With the field unset, assigning false returns early here, so the field stays
                // null and is not serialized.
                if (spawn_sims_during_zone_spin_up == value)
                    return;

                __pbn__spawn_sims_during_zone_spin_up = value;

                IsChanged = true;
                OnPropertyChanged("spawn_sims_during_zone_spin_up");
            }
        }
        public bool ShouldSerializespawn_sims_during_zone_spin_up() { return __pbn__spawn_sims_during_zone_spin_up != null; }
        public void Resetspawn_sims_during_zone_spin_up() { __pbn__spawn_sims_during_zone_spin_up = null; }
    }

    /// <summary>
    /// One blacklist tag entry. Both members are required and varint-encoded because neither
    /// specifies a DataFormat.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SituationBlacklistTagData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps wire fields this contract does not declare, as in SituationSeedData.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private ulong _tag;
        /// <summary>
        /// Required, so it is written even when it is 0. It has no nullable backing field and no
        /// Reset method.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong tag
        {
            get { return _tag; }
            set
            {
                if (_tag == value)
                    return;

                _tag = value;

                IsChanged = true;
                OnPropertyChanged("tag");
            }
        }

        private ulong _time;
        /// <summary>
        /// Also required and varint-encoded. Assigning the current value returns early without
        /// notifying.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ulong time
        {
            get { return _time; }
            set
            {
                if (_time == value)
                    return;

                _time = value;

                IsChanged = true;
                OnPropertyChanged("time");
            }
        }
    }

    /// <summary>
    /// Groups the tag entries recorded for one sim_id.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SituationBlacklistData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private ulong _sim_id;
        /// <summary>
        /// The required sim_id is written as fixed 8 bytes even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get { return _sim_id; }
            set
            {
                if (_sim_id == value)
                    return;

                _sim_id = value;

                IsChanged = true;
                OnPropertyChanged("sim_id");
            }
        }

        /// <summary>
        /// Tag entries are appended here during deserialization. Changes to this list do not set
        /// IsChanged on the owning object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<SituationBlacklistTagData> tag_data { get; } = new List<SituationBlacklistTagData>();
    }

    /// <summary>
    /// The root message that holds all seeds, the blacklist entries and two optional situation ids.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class AllSituationData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Each SituationSeedData in this list tracks its own IsChanged. Adding or removing seeds
        /// does not mark the root changed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<SituationSeedData> seeds { get; } = new List<SituationSeedData>();

        private ulong? __pbn__leave_situation_id;
        /// <summary>
        /// Optional and fixed-size. While it is unset it reads 0 and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong leave_situation_id
        {
            get { return __pbn__leave_situation_id ?? default(ulong); }
            set
            {
                if (leave_situation_id == value)
                    return;

                __pbn__leave_situation_id = value;

                IsChanged = true;
                OnPropertyChanged("leave_situation_id");
            }
        }
        public bool ShouldSerializeleave_situation_id() { return __pbn__leave_situation_id != null; }
        public void Resetleave_situation_id() { __pbn__leave_situation_id = null; }

        /// <summary>
        /// Field number 4 is declared before field 3. Only the number identifies the field on the
        /// wire, so reordering these declarations changes nothing, but renumbering changes which
        /// wire field the data is read from.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public List<SituationBlacklistData> blacklist_data { get; } = new List<SituationBlacklistData>();

        private ulong? __pbn__leave_now_situation_id;
        /// <summary>
        /// Field 3. Assigning 0 while it is unset leaves it null, so
        /// ShouldSerializeleave_now_situation_id stays false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong leave_now_situation_id
        {
            get { return __pbn__leave_now_situation_id ?? default(ulong); }
            set
            {
                if (leave_now_situation_id == value)
                    return;

                __pbn__leave_now_situation_id = value;

                IsChanged = true;
                OnPropertyChanged("leave_now_situation_id");
            }
        }
        public bool ShouldSerializeleave_now_situation_id() { return __pbn__leave_now_situation_id != null; }
        /// <summary>
        /// Clears the field to unset without raising a notification. Any later assignment of a
        /// nonzero value sets IsChanged again.
        /// </summary>
        public void Resetleave_now_situation_id() { __pbn__leave_now_situation_id = null; }
    }
}
