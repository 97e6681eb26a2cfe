/*
 * Defines protobuf-net message classes for several saved records: a pet tracker with per-pet test
 * results, laundry data with timed conditions, a list of hidden-sim entries, developmental
 * milestones with their past goals, and multi-unit event data per zone, owner and loot. Across the
 * classes, optional scalars live in nullable backing fields whose ShouldSerialize method leaves
 * them out of the output while null. Required scalars use plain fields that are always written.
 * Child records sit in get-only lists that the deserializer fills. Setters store a value, set
 * IsChanged and raise OnPropertyChanged only when it differs from the current one.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Tags run 1 to 8 with no gaps. alert_posted takes tag 8 and the motive_test_results list
    /// takes tag 7, so declaration order differs from tag order. Only the tag numbers decide how
    /// existing saves are read back.
    /// </summary>
    [ProtoContractAttribute()]
    public class MissingPetTrackerData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net fills this store with fields whose tags the class does not declare and
        /// writes them back on save, so such data survives a read and rewrite. It is created only
        /// when GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null means never set or reset. ShouldSerializemissing_pet_id then returns false and tag
        /// 1 is omitted, while the getter reads 0. Callers that must tell 0 from unset have to ask
        /// ShouldSerializemissing_pet_id.
        /// </summary>
        private ulong? __pbn__missing_pet_id;
        public bool ShouldSerializemissing_pet_id() { return __pbn__missing_pet_id.HasValue; }
        /// <summary>
        /// Reset clears the value without setting IsChanged or raising OnPropertyChanged, so
        /// listeners are not told and the object is not flagged as modified.
        /// </summary>
        public void Resetmissing_pet_id() { __pbn__missing_pet_id = null; }
        
        /// <summary>
        /// TwosComplement writes the ulong as a plain varint. For example, 300 takes 2 bytes, while
        /// any value with the top bit set takes 10.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"missing_pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong missing_pet_id
        {
            get => __pbn__missing_pet_id.GetValueOrDefault();
            // The comparison uses the getter, not the nullable field. On a fresh object, assigning
            // 0 is a no-op: the field stays null and nothing is flagged or written. Assigning 5
            // stores it, sets IsChanged and raises a notification named missing_pet_id.
            set { if (missing_pet_id != value) { __pbn__missing_pet_id = value; IsChanged = true; OnPropertyChanged(nameof(missing_pet_id)); } }
        }
        
        /// <summary>
        /// The test, return and cooldown finishing times (tags 2 to 4) follow the same nullable
        /// pattern. Each unset time reads as 0 and is absent from the output.
        /// </summary>
        private ulong? __pbn__test_alarm_finishing_time;
        public bool ShouldSerializetest_alarm_finishing_time() { return __pbn__test_alarm_finishing_time.HasValue; }
        public void Resettest_alarm_finishing_time() { __pbn__test_alarm_finishing_time = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"test_alarm_finishing_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong test_alarm_finishing_time
        {
            get => __pbn__test_alarm_finishing_time.GetValueOrDefault();
            set { if (test_alarm_finishing_time != value) { __pbn__test_alarm_finishing_time = value; IsChanged = true; OnPropertyChanged(nameof(test_alarm_finishing_time)); } }
        }
        
        private ulong? __pbn__return_alarm_finishing_time;
        public bool ShouldSerializereturn_alarm_finishing_time() { return __pbn__return_alarm_finishing_time.HasValue; }
        public void Resetreturn_alarm_finishing_time() { __pbn__return_alarm_finishing_time = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"return_alarm_finishing_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong return_alarm_finishing_time
        {
            get => __pbn__return_alarm_finishing_time.GetValueOrDefault();
            set { if (return_alarm_finishing_time != value) { __pbn__return_alarm_finishing_time = value; IsChanged = true; OnPropertyChanged(nameof(return_alarm_finishing_time)); } }
        }
        
        private ulong? __pbn__cooldown_alarm_finishing_time;
        public bool ShouldSerializecooldown_alarm_finishing_time() { return __pbn__cooldown_alarm_finishing_time.HasValue; }
        public void Resetcooldown_alarm_finishing_time() { __pbn__cooldown_alarm_finishing_time = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"cooldown_alarm_finishing_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong cooldown_alarm_finishing_time
        {
            get => __pbn__cooldown_alarm_finishing_time.GetValueOrDefault();
            set { if (cooldown_alarm_finishing_time != value) { __pbn__cooldown_alarm_finishing_time = value; IsChanged = true; OnPropertyChanged(nameof(cooldown_alarm_finishing_time)); } }
        }
        
        /// <summary>
        /// For bools the same rule means false assigned to an unset field leaves it unset, so false
        /// and never-set both read false and both are omitted. Only true, or false assigned after
        /// true, puts tag 5 in the output, the latter as a 0 varint.
        /// </summary>
        private bool? __pbn__return_pet_on_zone_load;
        public bool ShouldSerializereturn_pet_on_zone_load() { return __pbn__return_pet_on_zone_load.HasValue; }
        public void Resetreturn_pet_on_zone_load() { __pbn__return_pet_on_zone_load = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"return_pet_on_zone_load", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool return_pet_on_zone_load
        {
            get => __pbn__return_pet_on_zone_load.GetValueOrDefault();
            set { if (return_pet_on_zone_load != value) { __pbn__return_pet_on_zone_load = value; IsChanged = true; OnPropertyChanged(nameof(return_pet_on_zone_load)); } }
        }
        
        private bool? __pbn__running_away;
        public bool ShouldSerializerunning_away() { return __pbn__running_away.HasValue; }
        public void Resetrunning_away() { __pbn__running_away = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"running_away", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool running_away
        {
            get => __pbn__running_away.GetValueOrDefault();
            set { if (running_away != value) { __pbn__running_away = value; IsChanged = true; OnPropertyChanged(nameof(running_away)); } }
        }
        
        private bool? __pbn__alert_posted;
        public bool ShouldSerializealert_posted() { return __pbn__alert_posted.HasValue; }
        public void Resetalert_posted() { __pbn__alert_posted = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"alert_posted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool alert_posted
        {
            get => __pbn__alert_posted.GetValueOrDefault();
            set { if (alert_posted != value) { __pbn__alert_posted = value; IsChanged = true; OnPropertyChanged(nameof(alert_posted)); } }
        }
        
        /// <summary>
        /// Get-only and created with the object, so it is never null, and protobuf-net appends
        /// decoded entries to it. Adding or removing entries goes straight to the List and does not
        /// set IsChanged or raise a notification.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, Name=@"motive_test_results")]
        public global::System.Collections.Generic.List<MotiveTestResults> motive_test_results { get; } = new global::System.Collections.Generic.List<MotiveTestResults>();

  }
    
    /// <summary>
    /// One entry pairs an optional pet id (tag 1) with an array of uint results (repeated tag 2).
    /// </summary>
    [ProtoContractAttribute()]
    public class MotiveTestResults: ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__pet_id;
        public bool ShouldSerializepet_id() { return __pbn__pet_id.HasValue; }
        public void Resetpet_id() { __pbn__pet_id = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong pet_id
        {
            get => __pbn__pet_id.GetValueOrDefault();
            set { if (pet_id != value) { __pbn__pet_id = value; IsChanged = true; OnPropertyChanged(nameof(pet_id)); } }
        }
        
        /// <summary>
        /// Starts null and stays null until assigned; while null, nothing is written for tag 2.
        /// </summary>
        private uint[] __pbn__test_results;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"test_results")]
        public uint[] test_results
        {
            get => __pbn__test_results;
            // Equals on two arrays compares references. Assigning a new array with the same
            // contents still flags a change, while editing elements of the current array in place
            // flags nothing.
            set { if (!Equals(__pbn__test_results, value)) { __pbn__test_results = value; IsChanged = true; OnPropertyChanged(nameof(test_results)); } }
        }
    
    }

    /// <summary>
    /// An optional last-unload time (tag 1) plus a list of LaundryConditions entries (tag 2), each
    /// pairing a timestamp with a 64-bit state name hash.
    /// </summary>
    [ProtoContractAttribute()]
    public class LaundryData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__last_unload_time;
        public bool ShouldSerializelast_unload_time() { return __pbn__last_unload_time.HasValue; }
        public void Resetlast_unload_time() { __pbn__last_unload_time = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"last_unload_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong last_unload_time
        {
            get => __pbn__last_unload_time.GetValueOrDefault();
            set { if (last_unload_time != value) { __pbn__last_unload_time = value; IsChanged = true; OnPropertyChanged(nameof(last_unload_time)); } }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"laundry_conditions")]
        public global::System.Collections.Generic.List<LaundryConditions> laundry_conditions { get; } = new global::System.Collections.Generic.List<LaundryConditions>();

  }

    [ProtoContractAttribute()]
    public class LaundryConditions : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__timestamp;
        public bool ShouldSerializetimestamp() { return __pbn__timestamp.HasValue; }
        public void Resettimestamp() { __pbn__timestamp = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong timestamp
        {
            get => __pbn__timestamp.GetValueOrDefault();
            set { if (timestamp != value) { __pbn__timestamp = value; IsChanged = true; OnPropertyChanged(nameof(timestamp)); } }
        }
        
        /// <summary>
        /// Nothing here computes or checks the hash; it is stored and written exactly as set, as a
        /// varint under tag 2.
        /// </summary>
        private ulong? __pbn__state_value_name_hash;
        public bool ShouldSerializestate_value_name_hash() { return __pbn__state_value_name_hash.HasValue; }
        public void Resetstate_value_name_hash() { __pbn__state_value_name_hash = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"state_value_name_hash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong state_value_name_hash
        {
            get => __pbn__state_value_name_hash.GetValueOrDefault();
            set { if (state_value_name_hash != value) { __pbn__state_value_name_hash = value; IsChanged = true; OnPropertyChanged(nameof(state_value_name_hash)); } }
        }
    
    }

    /// <summary>
    /// Wraps only a list of HiddenSimData under tag 1. An empty list writes no entries, so an empty
    /// service and a fresh one look the same in the output.
    /// </summary>
    [ProtoContractAttribute()]
    public class HiddenSimServiceData: ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"hidden_sim_data")]
        public global::System.Collections.Generic.List<HiddenSimData> hidden_sim_data { get; } = new global::System.Collections.Generic.List<HiddenSimData>();

  }

    /// <summary>
    /// Uses tags 1 to 3 for goal_data, new_in_ui and age_completed. DevelopmentalMilestoneData
    /// stores fields with the same names under tags 3, 4 and 6, so the two messages cannot be read
    /// as each other.
    /// </summary>
    [ProtoContractAttribute()]
    public class PreviousGoalData: ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// A reference field with no ShouldSerialize method: null means absent, and a null
        /// sub-message is left out of the output.
        /// </summary>
        private SituationGoalData __pbn__goal_data;

        /// <summary>
        /// The Default format for a class type writes it as a length-prefixed nested message.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"goal_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SituationGoalData goal_data
        {
            get => __pbn__goal_data;
            // Change detection uses object.Equals, so whether a distinct but equal
            // SituationGoalData counts as a change depends on how that type defines Equals.
            // Mutating the current object in place flags nothing here.
            set { if (!Equals(__pbn__goal_data, value)) { __pbn__goal_data = value; IsChanged = true; OnPropertyChanged(nameof(goal_data)); } }
        }
        
        private bool? __pbn__new_in_ui;
        public bool ShouldSerializenew_in_ui() { return __pbn__new_in_ui.HasValue; }
        public void Resetnew_in_ui() { __pbn__new_in_ui = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"new_in_ui", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool new_in_ui
        {
            get => __pbn__new_in_ui.GetValueOrDefault();
            set { if (new_in_ui != value) { __pbn__new_in_ui = value; IsChanged = true; OnPropertyChanged(nameof(new_in_ui)); } }
        }
        
        private uint? __pbn__age_completed;
        public bool ShouldSerializeage_completed() { return __pbn__age_completed.HasValue; }
        public void Resetage_completed() { __pbn__age_completed = null; }
        
        /// <summary>
        /// With no DataFormat given, the uint uses protobuf-net's default varint encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"age_completed")]
        public uint age_completed
        {
            get => __pbn__age_completed.GetValueOrDefault();
            set { if (age_completed != value) { __pbn__age_completed = value; IsChanged = true; OnPropertyChanged(nameof(age_completed)); } }
        }
    
    }

    /// <summary>
    /// Holds two lists of the nested milestone type, active under tag 1 and archived under tag 3,
    /// plus a flag under tag 2. Both lists are get-only, so moving an entry between them means
    /// Remove and Add calls, which do not set IsChanged here.
    /// </summary>
    [ProtoContractAttribute()]
    public class DevelopmentalMilestoneTrackerData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The full nested name of this class appears in the state property and field types, so
        /// moving or renaming it means updating those references too.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute()]
        public class DevelopmentalMilestoneData: ViewModelBase, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        
            /// <summary>
            /// LOCKED is -1. With TwosComplement a negative enum value is sign-extended to 64 bits
            /// and written as a 10-byte varint, while ACTIVE (0) and UNLOCKED (1) take one byte.
            /// </summary>
            [global::ProtoBuf.ProtoContractAttribute(Name=@"DevelopmentalMilestoneStates")]
            public enum DevelopmentalMilestoneStates
            {
                LOCKED = -1,
                ACTIVE = 0,
                UNLOCKED = 1
            }

            /// <summary>
            /// Required fields use plain non-nullable backing fields with no ShouldSerialize
            /// method, so they are written on every save, 0 included, and the setter compares the
            /// field itself.
            /// </summary>
            private ulong __pbn__milestone_id;
                    
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"milestone_id")]
            public ulong milestone_id
            {
                get => __pbn__milestone_id;
                set { if (__pbn__milestone_id != value) { __pbn__milestone_id = value; IsChanged = true; OnPropertyChanged(nameof(milestone_id)); } }
            }
            
            /// <summary>
            /// Declared before its backing field, which is harmless: field initializers run at
            /// construction wherever they appear in the class.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public EA.Draneto.Persistence.DevelopmentalMilestoneTrackerData.DevelopmentalMilestoneData.DevelopmentalMilestoneStates state
            {
                get => __pbn__state;
                set { if (__pbn__state != value) { __pbn__state = value; IsChanged = true; OnPropertyChanged(nameof(state)); } }
            }

            private SituationGoalData __pbn__goal_data;
            
            [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"goal_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public SituationGoalData goal_data
            {
                get => __pbn__goal_data;
                set { if (!Equals(__pbn__goal_data, value)) { __pbn__goal_data = value; IsChanged = true; OnPropertyChanged(nameof(goal_data)); } }
            }
            
            private bool? __pbn__new_in_ui;
            public bool ShouldSerializenew_in_ui() { return __pbn__new_in_ui.HasValue; }
            public void Resetnew_in_ui() { __pbn__new_in_ui = null; }
            
            [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"new_in_ui", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public bool new_in_ui
            {
                get => __pbn__new_in_ui.GetValueOrDefault();
                set { if (new_in_ui != value) { __pbn__new_in_ui = value; IsChanged = true; OnPropertyChanged(nameof(new_in_ui)); } }
            }
            
            /// <summary>
            /// Starts at LOCKED rather than the enum's zero value ACTIVE. A newly built milestone
            /// saved untouched therefore writes state -1, and assigning LOCKED to it is a no-op
            /// that flags nothing.
            /// </summary>
            private EA.Draneto.Persistence.DevelopmentalMilestoneTrackerData.DevelopmentalMilestoneData.DevelopmentalMilestoneStates __pbn__state
                = DevelopmentalMilestoneTrackerData.DevelopmentalMilestoneData.DevelopmentalMilestoneStates.LOCKED;
            
            /// <summary>
            /// Keeps PreviousGoalData entries in the order they were added or decoded, and like the
            /// other lists it is never null.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"previous_goals")]
            public global::System.Collections.Generic.List<PreviousGoalData> previous_goals { get; } = new global::System.Collections.Generic.List<PreviousGoalData>();
            
            private uint? __pbn__age_completed;
            public bool ShouldSerializeage_completed() { return __pbn__age_completed.HasValue; }
            public void Resetage_completed() { __pbn__age_completed = null; }
            
            [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"age_completed")]
            public uint age_completed
            {
                get => __pbn__age_completed.GetValueOrDefault();
                set { if (age_completed != value) { __pbn__age_completed = value; IsChanged = true; OnPropertyChanged(nameof(age_completed)); } }
            }
        }
        
        private bool? __pbn__initial_loot_applied;
        public bool ShouldSerializeinitial_loot_applied() { return __pbn__initial_loot_applied.HasValue; }
        public void Resetinitial_loot_applied() { __pbn__initial_loot_applied = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"initial_loot_applied", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool initial_loot_applied
        {
            get => __pbn__initial_loot_applied.GetValueOrDefault();
            set { if (initial_loot_applied != value) { __pbn__initial_loot_applied = value; IsChanged = true; OnPropertyChanged(nameof(initial_loot_applied)); } }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"active_milestones")]
        public global::System.Collections.Generic.List<DevelopmentalMilestoneData> active_milestones { get; } = new global::System.Collections.Generic.List<DevelopmentalMilestoneData>();

        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"archived_milestones")]
        public global::System.Collections.Generic.List<DevelopmentalMilestoneData> archived_milestones { get; } = new global::System.Collections.Generic.List<DevelopmentalMilestoneData>();

  }

    /// <summary>
    /// Top-level container with three independent lists under tags 1 to 3. The entries hold no
    /// references to each other and relate only through the ids they carry, such as zone_id in
    /// MultiUnitZoneEventData and MultiUnitEventLootData.
    /// </summary>
    [ProtoContractAttribute()]
    public class PersistableMultiUnitEventService: ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"zone_event_data")]
        public global::System.Collections.Generic.List<MultiUnitZoneEventData> zone_event_data { get; } = new global::System.Collections.Generic.List<MultiUnitZoneEventData>();

        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"property_owner_event_data")]
        public global::System.Collections.Generic.List<PropertyOwnerEventData> property_owner_event_data { get; } = new global::System.Collections.Generic.List<PropertyOwnerEventData>();

        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"event_loot_data")]
        public global::System.Collections.Generic.List<MultiUnitEventLootData> event_loot_data { get; } = new global::System.Collections.Generic.List<MultiUnitEventLootData>();

  }
    
    [ProtoContractAttribute()]
    public class MultiUnitZoneEventData: ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The three optional values in this class (tags 2 to 4) read as 0 when unset and are then
        /// left out of the output.
        /// </summary>
        private ulong? __pbn__property_owner_event_drama_node_guid64;
        public bool ShouldSerializeproperty_owner_event_drama_node_guid64() { return __pbn__property_owner_event_drama_node_guid64.HasValue; }
        public void Resetproperty_owner_event_drama_node_guid64() { __pbn__property_owner_event_drama_node_guid64 = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"property_owner_event_drama_node_guid64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong property_owner_event_drama_node_guid64
        {
            get => __pbn__property_owner_event_drama_node_guid64.GetValueOrDefault();
            set { if (property_owner_event_drama_node_guid64 != value) { __pbn__property_owner_event_drama_node_guid64 = value; IsChanged = true; OnPropertyChanged(nameof(property_owner_event_drama_node_guid64)); } }
        }
        
        private ulong? __pbn__active_event_drama_node_guid64;
        public bool ShouldSerializeactive_event_drama_node_guid64() { return __pbn__active_event_drama_node_guid64.HasValue; }
        public void Resetactive_event_drama_node_guid64() { __pbn__active_event_drama_node_guid64 = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"active_event_drama_node_guid64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong active_event_drama_node_guid64
        {
            get => __pbn__active_event_drama_node_guid64.GetValueOrDefault();
            set { if (active_event_drama_node_guid64 != value) { __pbn__active_event_drama_node_guid64 = value; IsChanged = true; OnPropertyChanged(nameof(active_event_drama_node_guid64)); } }
        }
        
        private ulong? __pbn__tenant_alarm_time;
        public bool ShouldSerializetenant_alarm_time() { return __pbn__tenant_alarm_time.HasValue; }
        public void Resettenant_alarm_time() { __pbn__tenant_alarm_time = null; }
        
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"tenant_alarm_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong tenant_alarm_time
        {
            get => __pbn__tenant_alarm_time.GetValueOrDefault();
            set { if (tenant_alarm_time != value) { __pbn__tenant_alarm_time = value; IsChanged = true; OnPropertyChanged(nameof(tenant_alarm_time)); } }
        }

        /// <summary>
        /// Array of 64-bit ids, null until assigned, with each element written as a varint. As with
        /// test_results, any new array reference flags a change, even one with equal contents.
        /// </summary>
        private ulong[] __pbn__tested_zone_modifier_guid64s;
        
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"tested_zone_modifier_guid64s")]
        public ulong[] tested_zone_modifier_guid64s
        {
            get => __pbn__tested_zone_modifier_guid64s;
            set { if (!Equals(__pbn__tested_zone_modifier_guid64s, value)) { __pbn__tested_zone_modifier_guid64s = value; IsChanged = true; OnPropertyChanged(nameof(tested_zone_modifier_guid64s)); } }
        }

        /// <summary>
        /// zone_id is tag 1 and the only required field here, although it is declared last. It is
        /// written even when 0.
        /// </summary>
        private ulong __pbn__zone_id;
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"zone_id")]
        public ulong zone_id
        {
            get => __pbn__zone_id;
            set { if (__pbn__zone_id != value) { __pbn__zone_id = value; IsChanged = true; OnPropertyChanged(nameof(zone_id)); } }
        }
    
    }

    /// <summary>
    /// Both fields are required, so every entry writes an owner household id and an alarm time even
    /// when they are 0. Nothing here can mark either as absent.
    /// </summary>
    [ProtoContractAttribute()]
    public class PropertyOwnerEventData: ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong __pbn__property_owner_hh_id;

        /// <summary>
        /// No DataFormat is given, and protobuf-net's default for a ulong is the same varint as the
        /// explicit TwosComplement on event_alarm_time.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"property_owner_hh_id")]
        public ulong property_owner_hh_id
        {
            get => __pbn__property_owner_hh_id;
            set { if (__pbn__property_owner_hh_id != value) { __pbn__property_owner_hh_id = value; IsChanged = true; OnPropertyChanged(nameof(property_owner_hh_id)); } }
        }

        private ulong __pbn__event_alarm_time;
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"event_alarm_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong event_alarm_time
        {
            get => __pbn__event_alarm_time;
            set { if (__pbn__event_alarm_time != value) { __pbn__event_alarm_time = value; IsChanged = true; OnPropertyChanged(nameof(event_alarm_time)); } }
        }
    
    }

    /// <summary>
    /// Three required ids are written on every save. The setters compare backing fields directly,
    /// so assigning 0 to a fresh object flags nothing, though 0 is still written.
    /// </summary>
    [ProtoContractAttribute()]
    public class MultiUnitEventLootData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong __pbn__household_id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"household_id")]
        public ulong household_id
        {
            get => __pbn__household_id;
            set { if (__pbn__household_id != value) { __pbn__household_id = value; IsChanged = true; OnPropertyChanged(nameof(household_id)); } }
        }

        private ulong __pbn__zone_id;
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"zone_id")]
        public ulong zone_id
        {
            get => __pbn__zone_id;
            set { if (__pbn__zone_id != value) { __pbn__zone_id = value; IsChanged = true; OnPropertyChanged(nameof(zone_id)); } }
        }

        private ulong __pbn__drama_node_guid64;
        
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"drama_node_guid64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong drama_node_guid64
        {
            get => __pbn__drama_node_guid64;
            set { if (__pbn__drama_node_guid64 != value) { __pbn__drama_node_guid64 = value; IsChanged = true; OnPropertyChanged(nameof(drama_node_guid64)); } }
        }
    
    }
}
