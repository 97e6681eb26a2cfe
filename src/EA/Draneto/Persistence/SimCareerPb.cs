/*
 * Declares protobuf-net contracts for one saved career record and for a nested entry that lists
 * claimed object ids. Each class is also a view model that reports edits through IsChanged and
 * OnPropertyChanged. Every scalar field has a nullable backing field. Its getter returns the
 * type's default when the field is unset. Its setter stores the value, marks IsChanged and calls
 * OnPropertyChanged. Paired ShouldSerialize and Reset methods let protobuf-net write the field
 * only after it has been assigned. Arrays and nested messages use the same setter pattern without
 * presence methods, the three lists are get-only and filled in place when reading, and IExtensible
 * keeps unrecognised wire fields so they survive a load and save.
 */
using System.Collections.Generic;
using ProtoBuf;
using EA.Draneto.Network;
using System.ComponentModel;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Wire message with a guid in field 1 and repeated ids in field 2. PersistableSimCareer holds
    /// any number of these in claimed_object_datas. Through ViewModelBase, each setter here also
    /// flags the object as edited.
    /// </summary>
    [ProtoContract()]
    public class CareerClaimedObjectData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Holds fields read from the wire that no member here maps to, so they can be written back
        /// unchanged. It stays null until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Explicit IExtensible member that protobuf-net calls. With createIfMissing false it can
        /// return null when no unrecognised fields were read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null means the field was never assigned or was reset. That differs from an explicit 0,
        /// even though the getter reports both as 0.
        /// </summary>
        private ulong? __pbn__guid;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong guid
        {
            get { return __pbn__guid ?? default; }
            set
            {
                // The check compares against the getter, and a never-set field already reads as 0.
                // On a fresh object, guid = 0 returns here: the backing field stays null and field
                // 1 is not written. Setting 7 and then 0 does store 0, and 0 is then serialized.
                if (guid == value) return;

                __pbn__guid = value;
                // IsChanged is assigned before OnPropertyChanged is called, so code run from that
                // call already sees the flag as true. Nothing in this class sets it back to false.
                IsChanged = true;
                OnPropertyChanged(nameof(guid));
            }
        }
        /// <summary>
        /// protobuf-net looks for a method named ShouldSerialize plus the member name. It writes
        /// field 1 only when this returns true, that is after a real assignment.
        /// </summary>
        public bool ShouldSerializeguid() => __pbn__guid != null;
        /// <summary>
        /// Matching protobuf-net Reset hook. It clears the backing field directly, so it neither
        /// sets IsChanged nor raises a notification, and the field stops being serialized.
        /// </summary>
        public void Resetguid() => __pbn__guid = default(ulong?);

        /// <summary>
        /// Repeated field with no presence method; a null array adds no elements to the output.
        /// </summary>
        private ulong[] __pbn__claimed_object_ids;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong[] claimed_object_ids
        {
            get { return __pbn__claimed_object_ids; }
            set
            {
                // Static Equals on two arrays matches only the same instance or two nulls.
                // Assigning a new array with identical contents still counts as a change. Writing
                // an element of the current array in place triggers nothing.
                if (Equals(__pbn__claimed_object_ids, value)) return;
                
                __pbn__claimed_object_ids = value;
                IsChanged = true;
                OnPropertyChanged(nameof(claimed_object_ids));
            }
        }
    }

    /// <summary>
    /// Protobuf message for one saved career record. Scalar fields use the nullable-backed pattern
    /// of CareerClaimedObjectData, nested messages and arrays are plain references, and three lists
    /// are fixed instances. Field numbers are not in declaration order; only the number in each
    /// ProtoMember attribute identifies a field on the wire.
    /// </summary>
    [ProtoContract()]
    public class PersistableSimCareer : ViewModelBase, global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Keeps wire fields this class has no member for, so a load followed by a save still
        /// carries them.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__career_uid;
        /// <summary>
        /// Field numbers are the contract with stored data. Changing or reusing one makes
        /// previously written values land in the wrong member or be treated as unknown.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public ulong career_uid
        {
            get { return __pbn__career_uid ?? default; }
            set
            {
                if (career_uid == value) return;

                __pbn__career_uid = value;
                IsChanged = true;
                OnPropertyChanged(nameof(career_uid));
            }
        }
        public bool ShouldSerializecareer_uid() => __pbn__career_uid != null;
        public void Resetcareer_uid() => __pbn__career_uid = default(ulong?);
        
        private ulong? __pbn__track_uid;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong track_uid
        {
            get { return __pbn__track_uid ?? default; }
            set
            {
                if (track_uid == value) return;

                __pbn__track_uid = value;
                IsChanged = true;
                OnPropertyChanged(nameof(track_uid));
            }
        }
        public bool ShouldSerializetrack_uid() => __pbn__track_uid != null;
        public void Resettrack_uid() => __pbn__track_uid = default(ulong?);
        
        private uint? __pbn__track_level;
        [global::ProtoBuf.ProtoMember(3)]
        public uint track_level
        {
            get { return __pbn__track_level ?? default; }
            set
            {
                if (track_level == value) return;

                __pbn__track_level = value;
                IsChanged = true;
                OnPropertyChanged(nameof(track_level));
            }
        }
        public bool ShouldSerializetrack_level() => __pbn__track_level != null;
        public void Resettrack_level() => __pbn__track_level = default(uint?);
        
        /// <summary>
        /// track_level and user_display_level are separate uints. The class does not derive one
        /// from the other or keep them equal.
        /// </summary>
        private uint? __pbn__user_display_level;
        [global::ProtoBuf.ProtoMember(4)]
        public uint user_display_level
        {
            get { return __pbn__user_display_level ?? default; }
            set
            {
                if (user_display_level == value) return;

                __pbn__user_display_level = value;
                IsChanged = true;
                OnPropertyChanged(nameof(user_display_level));
            }
        }
        public bool ShouldSerializeuser_display_level() => __pbn__user_display_level != null;
        public void Resetuser_display_level() => __pbn__user_display_level = default(uint?);
        
        /// <summary>
        /// For bool fields the early return means setting false on a record that never stored the
        /// flag leaves it absent rather than explicitly false. Both cases read back as false
        /// through the getter.
        /// </summary>
        private bool? __pbn__attended_work;
        [global::ProtoBuf.ProtoMember(5)]
        public bool attended_work
        {
            get { return __pbn__attended_work ?? default; }
            set
            {
                if (attended_work == value) return;

                __pbn__attended_work = value;
                IsChanged = true;
                OnPropertyChanged(nameof(attended_work));
            }
        }
        public bool ShouldSerializeattended_work() => __pbn__attended_work != null;
        public void Resetattended_work() => __pbn__attended_work = default(bool?);
        
        private float? __pbn__base_work_performance;
        [global::ProtoBuf.ProtoMember(6)]
        public float base_work_performance
        {
            get { return __pbn__base_work_performance ?? default; }
            set
            {
                // Float comparison uses ==, and NaN never equals itself. Assigning NaN to a field
                // that already holds NaN stores it again, sets IsChanged and raises a notification
                // every time.
                if (base_work_performance == value) return;

                __pbn__base_work_performance = value;
                IsChanged = true;
                OnPropertyChanged(nameof(base_work_performance));
            }
        }
        public bool ShouldSerializebase_work_performance() => __pbn__base_work_performance != null;
        public void Resetbase_work_performance() => __pbn__base_work_performance = default(float?);
        
        private float? __pbn__positive_work_performance;
        [global::ProtoBuf.ProtoMember(7)]
        public float positive_work_performance
        {
            get { return __pbn__positive_work_performance ?? default; }
            set
            {
                if (positive_work_performance == value) return;

                __pbn__positive_work_performance = value;
                IsChanged = true;
                OnPropertyChanged(nameof(positive_work_performance));
            }
        }
        public bool ShouldSerializepositive_work_performance() => __pbn__positive_work_performance != null;
        public void Resetpositive_work_performance() => __pbn__positive_work_performance = default(float?);
        
        private float? __pbn__negative_work_performance;
        [global::ProtoBuf.ProtoMember(8)]
        public float negative_work_performance
        {
            get { return __pbn__negative_work_performance ?? default; }
            set
            {
                if (negative_work_performance == value) return;

                __pbn__negative_work_performance = value;
                IsChanged = true;
                OnPropertyChanged(nameof(negative_work_performance));
            }
        }
        public bool ShouldSerializenegative_work_performance() => __pbn__negative_work_performance != null;
        public void Resetnegative_work_performance() => __pbn__negative_work_performance = default(float?);
        
        /// <summary>
        /// Written as a plain varint because this member is not FixedSize, so a hash with the top
        /// bit set takes 10 bytes, while a small value takes one.
        /// </summary>
        private ulong? __pbn__company_name_hash;
        [global::ProtoBuf.ProtoMember(9)]
        public ulong company_name_hash
        {
            get { return __pbn__company_name_hash ?? default; }
            set
            {
                if (company_name_hash == value) return;

                __pbn__company_name_hash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(company_name_hash));
            }
        }
        public bool ShouldSerializecompany_name_hash() => __pbn__company_name_hash != null;
        public void Resetcompany_name_hash() => __pbn__company_name_hash = default(ulong?);
        
        /// <summary>
        /// Start, end and duration (fields 10 to 12) are stored independently. Nothing here derives
        /// one from the others or checks that end minus start equals duration.
        /// </summary>
        private ulong? __pbn__current_work_start;
        [global::ProtoBuf.ProtoMember(10)]
        public ulong current_work_start
        {
            get { return __pbn__current_work_start ?? default; }
            set
            {
                if (current_work_start == value) return;

                __pbn__current_work_start = value;
                IsChanged = true;
                OnPropertyChanged(nameof(current_work_start));
            }
        }
        public bool ShouldSerializecurrent_work_start() => __pbn__current_work_start != null;
        public void Resetcurrent_work_start() => __pbn__current_work_start = default(ulong?);
        
        private ulong? __pbn__current_work_end;
        [global::ProtoBuf.ProtoMember(11)]
        public ulong current_work_end
        {
            get { return __pbn__current_work_end ?? default; }
            set
            {
                if (current_work_end == value) return;

                __pbn__current_work_end = value;
                IsChanged = true;
                OnPropertyChanged(nameof(current_work_end));
            }
        }
        public bool ShouldSerializecurrent_work_end() => __pbn__current_work_end != null;
        public void Resetcurrent_work_end() => __pbn__current_work_end = default(ulong?);
        
        private ulong? __pbn__current_work_duration;
        [global::ProtoBuf.ProtoMember(12)]
        public ulong current_work_duration
        {
            get { return __pbn__current_work_duration ?? default; }
            set
            {
                if (current_work_duration == value) return;

                __pbn__current_work_duration = value;
                IsChanged = true;
                OnPropertyChanged(nameof(current_work_duration));
            }
        }
        public bool ShouldSerializecurrent_work_duration() => __pbn__current_work_duration != null;
        public void Resetcurrent_work_duration() => __pbn__current_work_duration = default(ulong?);
        
        private ulong? __pbn__active_situation_id;
        /// <summary>
        /// FixedSize writes this ulong as a fixed 8-byte value instead of a varint: 3 takes 8 bytes
        /// rather than 1, and an id with the top bit set takes 8 rather than 10. Name only sets the
        /// schema field name, and IsRequired = false keeps the field optional.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"active_situation_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong active_situation_id
        {
            get { return __pbn__active_situation_id ?? default; }
            set
            {
                if (active_situation_id == value) return;

                __pbn__active_situation_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(active_situation_id));
            }
        }
        public bool ShouldSerializeactive_situation_id() => __pbn__active_situation_id != null;
        public void Resetactive_situation_id() => __pbn__active_situation_id = default(ulong?);
        
        private ulong? __pbn__career_situation_guid;
        /// <summary>
        /// Uses the same fixed 8-byte encoding as field 13. Changing either member's DataFormat
        /// would change the wire type that data already written with it carries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"career_situation_guid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong career_situation_guid
        {
            get { return __pbn__career_situation_guid ?? default; }
            set
            {
                if (career_situation_guid == value) return;

                __pbn__career_situation_guid = value;
                IsChanged = true;
                OnPropertyChanged(nameof(career_situation_guid));
            }
        }
        public bool ShouldSerializecareer_situation_guid() => __pbn__career_situation_guid != null;
        public void Resetcareer_situation_guid() => __pbn__career_situation_guid = default(ulong?);
        
        private bool? __pbn__called_in_sick;
        [global::ProtoBuf.ProtoMember(15)]
        public bool called_in_sick
        {
            get { return __pbn__called_in_sick ?? default; }
            set
            {
                if (called_in_sick == value) return;

                __pbn__called_in_sick = value;
                IsChanged = true;
                OnPropertyChanged(nameof(called_in_sick));
            }
        }
        public bool ShouldSerializecalled_in_sick() => __pbn__called_in_sick != null;
        public void Resetcalled_in_sick() => __pbn__called_in_sick = default(bool?);
        
        private bool? __pbn__pending_promotion;
        [global::ProtoBuf.ProtoMember(16)]
        public bool pending_promotion
        {
            get { return __pbn__pending_promotion ?? default; }
            set
            {
                if (pending_promotion == value) return;

                __pbn__pending_promotion = value;
                IsChanged = true;
                OnPropertyChanged(nameof(pending_promotion));
            }
        }
        public bool ShouldSerializepending_promotion() => __pbn__pending_promotion != null;
        public void Resetpending_promotion() => __pbn__pending_promotion = default(bool?);
        
        /// <summary>
        /// Signed 64-bit value with the default encoding, a varint without zigzag. A negative
        /// join_time such as -1 always takes 10 bytes, while small positive values stay short.
        /// </summary>
        private long? __pbn__join_time;
        [global::ProtoBuf.ProtoMember(17)]
        public long join_time
        {
            get { return __pbn__join_time ?? default; }
            set
            {
                if (join_time == value) return;

                __pbn__join_time = value;
                IsChanged = true;
                OnPropertyChanged(nameof(join_time));
            }
        }
        public bool ShouldSerializejoin_time() => __pbn__join_time != null;
        public void Resetjoin_time() => __pbn__join_time = default(long?);
        
        /// <summary>
        /// Both day-off reason fields accept any uint. No value is checked here, and 0 doubles as
        /// the unset value.
        /// </summary>
        private uint? __pbn__taking_day_off_reason;
        [global::ProtoBuf.ProtoMember(18)]
        public uint taking_day_off_reason
        {
            get { return __pbn__taking_day_off_reason ?? default; }
            set
            {
                if (taking_day_off_reason == value) return;

                __pbn__taking_day_off_reason = value;
                IsChanged = true;
                OnPropertyChanged(nameof(taking_day_off_reason));
            }
        }
        public bool ShouldSerializetaking_day_off_reason() => __pbn__taking_day_off_reason != null;
        public void Resettaking_day_off_reason() => __pbn__taking_day_off_reason = default(uint?);
        
        private uint? __pbn__requested_day_off_reason;
        [global::ProtoBuf.ProtoMember(19)]
        public uint requested_day_off_reason
        {
            get { return __pbn__requested_day_off_reason ?? default; }
            set
            {
                if (requested_day_off_reason == value) return;

                __pbn__requested_day_off_reason = value;
                IsChanged = true;
                OnPropertyChanged(nameof(requested_day_off_reason));
            }
        }
        public bool ShouldSerializerequested_day_off_reason() => __pbn__requested_day_off_reason != null;
        public void Resetrequested_day_off_reason() => __pbn__requested_day_off_reason = default(uint?);
        
        /// <summary>
        /// Get-only and created once, so protobuf-net appends into this list when reading.
        /// Deserializing into an existing object therefore merges entries rather than replacing
        /// them. Adding or removing items does not touch IsChanged or raise a notification.
        /// </summary>
        private readonly List<CareerEventCooldown> __pbn__career_event_cooldowns = new List<CareerEventCooldown>();
        [global::ProtoBuf.ProtoMember(26)]
        public List<CareerEventCooldown> career_event_cooldowns => __pbn__career_event_cooldowns;
        
        /// <summary>
        /// Nested message without a presence method; a null reference is simply not written. The
        /// setter's Equals call uses whatever equality CareerEventManagerData defines.
        /// </summary>
        CareerEventManagerData __pbn__career_event_manager_data;
        [global::ProtoBuf.ProtoMember(20)]
        public CareerEventManagerData career_event_manager_data
        {
            get { return __pbn__career_event_manager_data; }
            set
            {
                // Only replacing the reference is detected here. Edits made inside the nested
                // object do not mark this record as changed.
                if (Equals(__pbn__career_event_manager_data, value)) return;

                __pbn__career_event_manager_data = value;
                IsChanged = true;
                OnPropertyChanged(nameof(career_event_manager_data));
            }
        }
        
        /// <summary>
        /// overmax_level is a separate uint. Nothing here relates it to track_level or limits its
        /// range.
        /// </summary>
        private uint? __pbn__overmax_level;
        [global::ProtoBuf.ProtoMember(21)]
        public uint overmax_level
        {
            get { return __pbn__overmax_level ?? default; }
            set
            {
                if (overmax_level == value) return;

                __pbn__overmax_level = value;
                IsChanged = true;
                OnPropertyChanged(nameof(overmax_level));
            }
        }
        public bool ShouldSerializeovermax_level() => __pbn__overmax_level != null;
        public void Resetovermax_level() => __pbn__overmax_level = default(uint?);
        
        /// <summary>
        /// Same reference pattern as field 20; a null value means the record carries no field 22.
        /// </summary>
        DetectiveCareerData __pbn__detective_data;
        [global::ProtoBuf.ProtoMember(22)]
        public DetectiveCareerData detective_data
        {
            get { return __pbn__detective_data; }
            set
            {
                if (Equals(__pbn__detective_data, value)) return;

                __pbn__detective_data = value;
                IsChanged = true;
                OnPropertyChanged(nameof(detective_data));
            }
        }

        private bool? __pbn__career_session_extended;
        [global::ProtoBuf.ProtoMember(23)]
        public bool career_session_extended
        {
            get { return __pbn__career_session_extended ?? default; }
            set
            {
                if (career_session_extended == value) return;

                __pbn__career_session_extended = value;
                IsChanged = true;
                OnPropertyChanged(nameof(career_session_extended));
            }
        }
        public bool ShouldSerializecareer_session_extended() => __pbn__career_session_extended != null;
        public void Resetcareer_session_extended() => __pbn__career_session_extended = default(bool?);
        
        /// <summary>
        /// Third FixedSize member, after fields 13 and 14, so field 24 is also read and written as
        /// fixed64.
        /// </summary>
        private ulong? __pbn__zone_id;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"zone_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get { return __pbn__zone_id ?? default; }
            set
            {
                if (zone_id == value) return;

                __pbn__zone_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(zone_id));
            }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = default(ulong?);
        
        private bool? __pbn__has_attended_first_day;
        [global::ProtoBuf.ProtoMember(25)]
        public bool has_attended_first_day
        {
            get { return __pbn__has_attended_first_day ?? default; }
            set
            {
                if (has_attended_first_day == value) return;

                __pbn__has_attended_first_day = value;
                IsChanged = true;
                OnPropertyChanged(nameof(has_attended_first_day));
            }
        }
        public bool ShouldSerializehas_attended_first_day() => __pbn__has_attended_first_day != null;
        public void Resethas_attended_first_day() => __pbn__has_attended_first_day = default(bool?);
        
        private bool? __pbn__should_restore_career_state;
        /// <summary>
        /// The attribute declares false as the default, which matches what the getter yields while
        /// the backing field is null.
        /// </summary>
        [DefaultValue(false)]
        [global::ProtoBuf.ProtoMember(27)]
        public bool should_restore_career_state
        {
            get { return __pbn__should_restore_career_state ?? default; }
            set
            {
                if (should_restore_career_state == value) return;

                __pbn__should_restore_career_state = value;
                IsChanged = true;
                OnPropertyChanged(nameof(should_restore_career_state));
            }
        }
        public bool ShouldSerializeshould_restore_career_state() => __pbn__should_restore_career_state != null;
        public void Resetshould_restore_career_state() => __pbn__should_restore_career_state = default(bool?);

        /// <summary>
        /// Offered and active assignment ids are separate arrays. Nothing here stops an id from
        /// appearing in both or keeps the two in step. The same reference-only change check as the
        /// other arrays applies.
        /// </summary>
        private ulong[] __pbn__offered_assignments;
        [global::ProtoBuf.ProtoMember(28)]
        public ulong[] offered_assignments
        {
            get { return __pbn__offered_assignments; }
            set
            {
                if (Equals(__pbn__offered_assignments, value)) return;
                
                __pbn__offered_assignments = value;
                IsChanged = true;
                OnPropertyChanged(nameof(offered_assignments));
            }
        }
        
        private ulong[] __pbn__active_assignments;
        [global::ProtoBuf.ProtoMember(29)]
        public ulong[] active_assignments
        {
            get { return __pbn__active_assignments; }
            set
            {
                if (Equals(__pbn__active_assignments, value)) return;
                
                __pbn__active_assignments = value;
                IsChanged = true;
                OnPropertyChanged(nameof(active_assignments));
            }
        }
        
        /// <summary>
        /// Stored as a float, so fractional amounts are kept. The value is saved as given, with no
        /// range check.
        /// </summary>
        private float? __pbn__pto_taken;
        [global::ProtoBuf.ProtoMember(30)]
        public float pto_taken
        {
            get { return __pbn__pto_taken ?? default; }
            set
            {
                if (pto_taken == value) return;

                __pbn__pto_taken = value;
                IsChanged = true;
                OnPropertyChanged(nameof(pto_taken));
            }
        }
        public bool ShouldSerializepto_taken() => __pbn__pto_taken != null;
        public void Resetpto_taken() => __pbn__pto_taken = default(float?);
        
        private bool? __pbn__fame_moment_completed;
        [global::ProtoBuf.ProtoMember(31)]
        public bool fame_moment_completed
        {
            get { return __pbn__fame_moment_completed ?? default; }
            set
            {
                if (fame_moment_completed == value) return;

                __pbn__fame_moment_completed = value;
                IsChanged = true;
                OnPropertyChanged(nameof(fame_moment_completed));
            }
        }
        public bool ShouldSerializefame_moment_completed() => __pbn__fame_moment_completed != null;
        public void Resetfame_moment_completed() => __pbn__fame_moment_completed = default(bool?);

        /// <summary>
        /// Field 38 holds zero or more CareerClaimedObjectData entries. Like the cooldown list, it
        /// is appended to on read, and edits to it raise no notification.
        /// </summary>
        private readonly List<CareerClaimedObjectData> __pbn__claimed_object_datas = new List<CareerClaimedObjectData>();
        [global::ProtoBuf.ProtoMember(38)]
        public List<CareerClaimedObjectData> claimed_object_datas => __pbn__claimed_object_datas;
        
        /// <summary>
        /// Current gigs (field 39) and upcoming_gig (field 32) are stored separately. The same gig
        /// data can appear in both, and nothing here moves an entry from one to the other.
        /// </summary>
        private readonly List<CareerGigData> __pbn__current_gigs = new List<CareerGigData>();
        [global::ProtoBuf.ProtoMember(39)]
        public List<CareerGigData> current_gigs => __pbn__current_gigs;
        
        CareerGigData __pbn__upcoming_gig;
        [global::ProtoBuf.ProtoMember(32)]
        public CareerGigData upcoming_gig
        {
            get { return __pbn__upcoming_gig; }
            set
            {
                if (Equals(__pbn__upcoming_gig, value)) return;

                __pbn__upcoming_gig = value;
                IsChanged = true;
                OnPropertyChanged(nameof(upcoming_gig));
            }
        }
        
        /// <summary>
        /// Raw uint with no validation here; 0 reads the same as unset.
        /// </summary>
        private uint? __pbn__schedule_shift_type;
        [global::ProtoBuf.ProtoMember(33)]
        public uint schedule_shift_type
        {
            get { return __pbn__schedule_shift_type ?? default; }
            set
            {
                if (schedule_shift_type == value) return;

                __pbn__schedule_shift_type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(schedule_shift_type));
            }
        }
        public bool ShouldSerializeschedule_shift_type() => __pbn__schedule_shift_type != null;
        public void Resetschedule_shift_type() => __pbn__schedule_shift_type = default(uint?);
        
        private bool? __pbn__first_gig_completed;
        [global::ProtoBuf.ProtoMember(34)]
        public bool first_gig_completed
        {
            get { return __pbn__first_gig_completed ?? default; }
            set
            {
                if (first_gig_completed == value) return;

                __pbn__first_gig_completed = value;
                IsChanged = true;
                OnPropertyChanged(nameof(first_gig_completed));
            }
        }
        public bool ShouldSerializefirst_gig_completed() => __pbn__first_gig_completed != null;
        public void Resetfirst_gig_completed() => __pbn__first_gig_completed = default(bool?);
        
        private bool? __pbn__seen_scholarship_info;
        [global::ProtoBuf.ProtoMember(35)]
        public bool seen_scholarship_info
        {
            get { return __pbn__seen_scholarship_info ?? default; }
            set
            {
                if (seen_scholarship_info == value) return;

                __pbn__seen_scholarship_info = value;
                IsChanged = true;
                OnPropertyChanged(nameof(seen_scholarship_info));
            }
        }
        public bool ShouldSerializeseen_scholarship_info() => __pbn__seen_scholarship_info != null;
        public void Resetseen_scholarship_info() => __pbn__seen_scholarship_info = default(bool?);
        
        /// <summary>
        /// The two rabbit hole ids (fields 36 and 37) are independent of each other. For both, 0
        /// reads the same as unset.
        /// </summary>
        private ulong? __pbn__familiar_rabbit_hole_id;
        [global::ProtoBuf.ProtoMember(36)]
        public ulong familiar_rabbit_hole_id
        {
            get { return __pbn__familiar_rabbit_hole_id ?? default; }
            set
            {
                if (familiar_rabbit_hole_id == value) return;

                __pbn__familiar_rabbit_hole_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(familiar_rabbit_hole_id));
            }
        }
        public bool ShouldSerializefamiliar_rabbit_hole_id() => __pbn__familiar_rabbit_hole_id != null;
        public void Resetfamiliar_rabbit_hole_id() => __pbn__familiar_rabbit_hole_id = default(ulong?);
        
        private ulong? __pbn__rabbit_hole_id;
        [global::ProtoBuf.ProtoMember(37)]
        public ulong rabbit_hole_id
        {
            get { return __pbn__rabbit_hole_id ?? default; }
            set
            {
                if (rabbit_hole_id == value) return;

                __pbn__rabbit_hole_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(rabbit_hole_id));
            }
        }
        public bool ShouldSerializerabbit_hole_id() => __pbn__rabbit_hole_id != null;
        public void Resetrabbit_hole_id() => __pbn__rabbit_hole_id = default(ulong?);
        
        private bool? __pbn__follow_enabled;
        [global::ProtoBuf.ProtoMember(40)]
        public bool follow_enabled
        {
            get { return __pbn__follow_enabled ?? default; }
            set
            {
                if (follow_enabled == value) return;

                __pbn__follow_enabled = value;
                IsChanged = true;
                OnPropertyChanged(nameof(follow_enabled));
            }
        }
        public bool ShouldSerializefollow_enabled() => __pbn__follow_enabled != null;
        public void Resetfollow_enabled() => __pbn__follow_enabled = default(bool?);
        
        /// <summary>
        /// ResourceKey reference using the same Equals-based change check as the other nested
        /// members; null leaves field 41 out.
        /// </summary>
        ResourceKey __pbn__icon_override;
        [global::ProtoBuf.ProtoMember(41)]
        public ResourceKey icon_override
        {
            get { return __pbn__icon_override; }
            set
            {
                if (Equals(__pbn__icon_override, value)) return;

                __pbn__icon_override = value;
                IsChanged = true;
                OnPropertyChanged(nameof(icon_override));
            }
        }
        
        /// <summary>
        /// Field 42 is the highest number in use, and every number from 1 to 42 is already taken,
        /// so a new member needs a number above 42.
        /// </summary>
        private ulong? __pbn__workplace_rival_id;
        [global::ProtoBuf.ProtoMember(42)]
        public ulong workplace_rival_id
        {
            get { return __pbn__workplace_rival_id ?? default; }
            set
            {
                if (workplace_rival_id == value) return;

                __pbn__workplace_rival_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(workplace_rival_id));
            }
        }
        /// <summary>
        /// Like every Reset method here, this clears presence without touching IsChanged, so change
        /// tracking does not register the reset.
        /// </summary>
        public bool ShouldSerializeworkplace_rival_id() => __pbn__workplace_rival_id != null;
        public void Resetworkplace_rival_id() => __pbn__workplace_rival_id = default(ulong?);
    }
}
