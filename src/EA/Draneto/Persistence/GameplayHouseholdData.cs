/*
 * Household-level save record serialized with protobuf-net. The tag number in each ProtoMember
 * attribute fixes a field's place on the wire, and declaration order doesn't matter. Scalars sit
 * in nullable backing fields whose ShouldSerialize and Reset methods let protobuf-net skip values
 * that were never set. Arrays and nested messages sit in plain references, and repeated messages
 * are get-only lists. Every setter returns early on an equal value; otherwise it stores the value,
 * sets IsChanged and calls OnPropertyChanged with the property name.
 */
namespace EA.Draneto.Persistence
{
    [ProtoBuf.ProtoContract()]
    public class GameplayHouseholdData : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unknown tags read from a save land here through GetExtensionObject, which is reachable
        /// only through the IExtensible interface, so fields this contract doesn't declare survive
        /// a read-then-write round trip.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// A null in any of these nullable fields means the tag was never set. The getter then
        /// returns the type's default, so a stored 0 or false can't be told apart from an absent
        /// value unless ShouldSerialize is asked.
        /// </summary>
        bool? __pbn__cheats_enabled;
        uint? __pbn__owned_object_count;
        /// <summary>
        /// Arrays and nested messages have no nullable wrapper and no ShouldSerialize method; null
        /// here only means nothing was assigned.
        /// </summary>
        uint[] _delinquent_utilities;
        bool? __pbn__can_deliver_bill;
        long? __pbn__current_payment_owed;
        ulong? __pbn__bill_timer;
        ulong? __pbn__shutoff_timer;
        ulong? __pbn__warning_timer;
        bool? __pbn__put_bill_in_hidden_inventory;
        ulong? __pbn__billable_household_value;
        ulong[] _build_buy_unlocks;
        bool? __pbn__situation_scoring_enabled;
        private EA.Draneto.Network.ResourceKeyList _build_buy_unlock_list;

        /// <summary>
        /// The equality test compares against the getter, which yields false while the field is
        /// unset. So assigning false to a fresh record returns early: the backing field stays null,
        /// IsChanged is left as it was, and the tag is not written. Assigning true stores it and
        /// raises the notification.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public bool cheats_enabled { get => __pbn__cheats_enabled.GetValueOrDefault(); set { if (cheats_enabled == value) return; __pbn__cheats_enabled = value; IsChanged = true; OnPropertyChanged(nameof(cheats_enabled)); } }
        /// <summary>
        /// protobuf-net calls a ShouldSerialize method named after the property to decide whether
        /// to write the tag, so only fields with a non-null backing value go on the wire.
        /// </summary>
        public bool ShouldSerializecheats_enabled() => __pbn__cheats_enabled != null;
        /// <summary>
        /// Reset clears the backing field directly without going through the setter, so it sets no
        /// IsChanged flag and raises no notification, even though the getter's result may change.
        /// </summary>
        public void Resetcheats_enabled() => __pbn__cheats_enabled = null;

        [ProtoBuf.ProtoMember(2)]
        public uint owned_object_count { get => __pbn__owned_object_count.GetValueOrDefault(); set { if (owned_object_count == value) return; __pbn__owned_object_count = value; IsChanged = true; OnPropertyChanged(nameof(owned_object_count)); } }
        public bool ShouldSerializeowned_object_count() => __pbn__owned_object_count != null;
        public void Resetowned_object_count() => __pbn__owned_object_count = null;

        /// <summary>
        /// Tag 4 is declared ahead of tag 3; only the tag numbers define the encoding.
        /// object.Equals on arrays compares references, so assigning a new array with the same
        /// contents still marks the record changed. Editing elements of the current array goes
        /// through no setter and raises nothing.
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public uint[] delinquent_utilities { get => _delinquent_utilities; set { if (object.Equals(_delinquent_utilities, value)) return; _delinquent_utilities = value; IsChanged = true; OnPropertyChanged(nameof(delinquent_utilities)); } }

        /// <summary>
        /// Repeated message tags are get-only lists created with the object, so they are never null
        /// and deserialization fills the existing instance. Adding or removing items bypasses every
        /// setter, so neither IsChanged nor OnPropertyChanged fires for list edits.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public global::System.Collections.Generic.List<EA.Draneto.Persistence.ServiceNpcRecord> service_npc_records { get; } = new global::System.Collections.Generic.List<EA.Draneto.Persistence.ServiceNpcRecord>();

        [ProtoBuf.ProtoMember(5)]
        public bool can_deliver_bill { get => __pbn__can_deliver_bill.GetValueOrDefault(); set { if (can_deliver_bill == value) return; __pbn__can_deliver_bill = value; IsChanged = true; OnPropertyChanged(nameof(can_deliver_bill)); } }
        public bool ShouldSerializecan_deliver_bill() => __pbn__can_deliver_bill != null;
        public void Resetcan_deliver_bill() => __pbn__can_deliver_bill = null;

        /// <summary>
        /// This long uses protobuf-net's default signed varint encoding rather than zigzag, so a
        /// negative amount such as -1 takes ten bytes on the wire, while small positive amounts
        /// take one or two.
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public long current_payment_owed { get => __pbn__current_payment_owed.GetValueOrDefault(); set { if (current_payment_owed == value) return; __pbn__current_payment_owed = value; IsChanged = true; OnPropertyChanged(nameof(current_payment_owed)); } }
        public bool ShouldSerializecurrent_payment_owed() => __pbn__current_payment_owed != null;
        public void Resetcurrent_payment_owed() => __pbn__current_payment_owed = null;

        /// <summary>
        /// Timers are stored as raw ulong values with no unit conversion in this class. A fresh
        /// record reads 0 for each timer until a nonzero value is assigned, since assigning 0 hits
        /// the early return.
        /// </summary>
        [ProtoBuf.ProtoMember(7)]
        public ulong bill_timer { get => __pbn__bill_timer.GetValueOrDefault(); set { if (bill_timer == value) return; __pbn__bill_timer = value; IsChanged = true; OnPropertyChanged(nameof(bill_timer)); } }
        public bool ShouldSerializebill_timer() => __pbn__bill_timer != null;
        public void Resetbill_timer() => __pbn__bill_timer = null;

        [ProtoBuf.ProtoMember(8)]
        public ulong shutoff_timer { get => __pbn__shutoff_timer.GetValueOrDefault(); set { if (shutoff_timer == value) return; __pbn__shutoff_timer = value; IsChanged = true; OnPropertyChanged(nameof(shutoff_timer)); } }
        public bool ShouldSerializeshutoff_timer() => __pbn__shutoff_timer != null;
        public void Resetshutoff_timer() => __pbn__shutoff_timer = null;

        [ProtoBuf.ProtoMember(9)]
        public ulong warning_timer { get => __pbn__warning_timer.GetValueOrDefault(); set { if (warning_timer == value) return; __pbn__warning_timer = value; IsChanged = true; OnPropertyChanged(nameof(warning_timer)); } }
        public bool ShouldSerializewarning_timer() => __pbn__warning_timer != null;
        public void Resetwarning_timer() => __pbn__warning_timer = null;

        [ProtoBuf.ProtoMember(10)]
        public global::System.Collections.Generic.List<EA.Draneto.Persistence.AdditionalBillCost> additional_bill_costs { get; } = new global::System.Collections.Generic.List<EA.Draneto.Persistence.AdditionalBillCost>();

        /// <summary>
        /// Each element is a CollectionData, whose first two tags are required and always written.
        /// </summary>
        [ProtoBuf.ProtoMember(11)]
        public global::System.Collections.Generic.List<EA.Draneto.Persistence.CollectionData> collection_data { get; } = new global::System.Collections.Generic.List<EA.Draneto.Persistence.CollectionData>();

        [ProtoBuf.ProtoMember(12)]
        public bool put_bill_in_hidden_inventory { get => __pbn__put_bill_in_hidden_inventory.GetValueOrDefault(); set { if (put_bill_in_hidden_inventory == value) return; __pbn__put_bill_in_hidden_inventory = value; IsChanged = true; OnPropertyChanged(nameof(put_bill_in_hidden_inventory)); } }
        public bool ShouldSerializeput_bill_in_hidden_inventory() => __pbn__put_bill_in_hidden_inventory != null;
        public void Resetput_bill_in_hidden_inventory() => __pbn__put_bill_in_hidden_inventory = null;

        [ProtoBuf.ProtoMember(13)]
        public ulong billable_household_value { get => __pbn__billable_household_value.GetValueOrDefault(); set { if (billable_household_value == value) return; __pbn__billable_household_value = value; IsChanged = true; OnPropertyChanged(nameof(billable_household_value)); } }
        public bool ShouldSerializebillable_household_value() => __pbn__billable_household_value != null;
        public void Resetbillable_household_value() => __pbn__billable_household_value = null;

        /// <summary>
        /// Each entry pairs a fixed-size situation id with a medal number; the list itself does
        /// nothing to prevent two entries for the same id.
        /// </summary>
        [ProtoBuf.ProtoMember(14)]
        public global::System.Collections.Generic.List<EA.Draneto.Persistence.SituationEarnedMedals> highest_earned_situation_medals { get; } = new global::System.Collections.Generic.List<EA.Draneto.Persistence.SituationEarnedMedals>();

        [ProtoBuf.ProtoMember(15)]
        public ulong[] build_buy_unlocks { get => _build_buy_unlocks; set { if (object.Equals(_build_buy_unlocks, value)) return; _build_buy_unlocks = value; IsChanged = true; OnPropertyChanged(nameof(build_buy_unlocks)); } }

        /// <summary>
        /// Unlike the other flags, this one falls back to true while unset, and DefaultValue(true)
        /// states the same default to protobuf-net. Assigning true to a fresh record hits the early
        /// return and keeps the field absent. Assigning false stores it, marks the record changed
        /// and makes ShouldSerialize return true.
        /// </summary>
        [ProtoBuf.ProtoMember(16), global::System.ComponentModel.DefaultValue(true)]
        public bool situation_scoring_enabled { get => __pbn__situation_scoring_enabled ?? true; set { if (situation_scoring_enabled == value) return; __pbn__situation_scoring_enabled = value; IsChanged = true; OnPropertyChanged(nameof(situation_scoring_enabled)); } }
        public bool ShouldSerializesituation_scoring_enabled() => __pbn__situation_scoring_enabled != null;
        /// <summary>
        /// After Reset the getter reads true again, whatever was stored before.
        /// </summary>
        public void Resetsituation_scoring_enabled() => __pbn__situation_scoring_enabled = null;

        /// <summary>
        /// Nested message properties compare with object.Equals, which treats two nulls as equal
        /// and otherwise uses the assigned type's Equals. Changes made inside the held object don't
        /// pass through this setter.
        /// </summary>
        [ProtoBuf.ProtoMember(17)]
        public EA.Draneto.Network.ResourceKeyList build_buy_unlock_list { get => _build_buy_unlock_list; set { if (object.Equals(_build_buy_unlock_list, value)) return; _build_buy_unlock_list = value; IsChanged = true; OnPropertyChanged(nameof(build_buy_unlock_list)); } }

        [ProtoBuf.ProtoMember(18)]
        public global::System.Collections.Generic.List<EA.Draneto.Persistence.RetailData> retail_data { get; } = new global::System.Collections.Generic.List<EA.Draneto.Persistence.RetailData>();

        [ProtoBuf.ProtoMember(19)]
        public global::System.Collections.Generic.List<EA.Draneto.Persistence.BucksData> bucks_data { get; } = new global::System.Collections.Generic.List<EA.Draneto.Persistence.BucksData>();

        uint? __pbn__additional_employee_slots;
        [ProtoBuf.ProtoMember(20)]
        public uint additional_employee_slots { get => __pbn__additional_employee_slots.GetValueOrDefault(); set { if (additional_employee_slots == value) return; __pbn__additional_employee_slots = value; IsChanged = true; OnPropertyChanged(nameof(additional_employee_slots)); } }
        public bool ShouldSerializeadditional_employee_slots() => __pbn__additional_employee_slots != null;
        public void Resetadditional_employee_slots() => __pbn__additional_employee_slots = null;

        [ProtoBuf.ProtoMember(21)]
        public global::System.Collections.Generic.List<EA.Draneto.Persistence.LotUnpaidBillData> lot_unpaid_bill_data { get; } = new global::System.Collections.Generic.List<EA.Draneto.Persistence.LotUnpaidBillData>();

        ulong? __pbn__home_world_id;
        [ProtoBuf.ProtoMember(22)]
        public ulong home_world_id { get => __pbn__home_world_id.GetValueOrDefault(); set { if (home_world_id == value) return; __pbn__home_world_id = value; IsChanged = true; OnPropertyChanged(nameof(home_world_id)); } }
        public bool ShouldSerializehome_world_id() => __pbn__home_world_id != null;
        public void Resethome_world_id() => __pbn__home_world_id = null;

        ulong? __pbn__last_played_home_zone_id;
        /// <summary>
        /// FixedSize writes this ulong as an eight-byte fixed64 instead of a varint. A zone id of 1
        /// costs eight bytes rather than one, but an id with its top bit set costs eight rather
        /// than ten. Changing the format changes the bytes written for this tag.
        /// </summary>
        [ProtoBuf.ProtoMember(23, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong last_played_home_zone_id { get => __pbn__last_played_home_zone_id.GetValueOrDefault(); set { if (last_played_home_zone_id == value) return; __pbn__last_played_home_zone_id = value; IsChanged = true; OnPropertyChanged(nameof(last_played_home_zone_id)); } }
        public bool ShouldSerializelast_played_home_zone_id() => __pbn__last_played_home_zone_id != null;
        public void Resetlast_played_home_zone_id() => __pbn__last_played_home_zone_id = null;

        ulong? __pbn__home_zone_move_in_ticks;
        /// <summary>
        /// Unlike tag 23, this ulong uses the default varint encoding, so small tick counts stay
        /// short on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(24)]
        public ulong home_zone_move_in_ticks { get => __pbn__home_zone_move_in_ticks.GetValueOrDefault(); set { if (home_zone_move_in_ticks == value) return; __pbn__home_zone_move_in_ticks = value; IsChanged = true; OnPropertyChanged(nameof(home_zone_move_in_ticks)); } }
        public bool ShouldSerializehome_zone_move_in_ticks() => __pbn__home_zone_move_in_ticks != null;
        public void Resethome_zone_move_in_ticks() => __pbn__home_zone_move_in_ticks = null;

        ulong[] _always_welcomed_sim_ids;
        /// <summary>
        /// Also fixed-size: each id in the array is written as eight bytes. The array follows the
        /// same reference-equality rule as the other arrays.
        /// </summary>
        [ProtoBuf.ProtoMember(25, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong[] always_welcomed_sim_ids { get => _always_welcomed_sim_ids; set { if (object.Equals(_always_welcomed_sim_ids, value)) return; _always_welcomed_sim_ids = value; IsChanged = true; OnPropertyChanged(nameof(always_welcomed_sim_ids)); } }

        EA.Draneto.Persistence.HouseholdMilestoneDataTracker _household_milestone_tracker;
        [ProtoBuf.ProtoMember(27)]
        public EA.Draneto.Persistence.HouseholdMilestoneDataTracker household_milestone_tracker { get => _household_milestone_tracker; set { if (object.Equals(_household_milestone_tracker, value)) return; _household_milestone_tracker = value; IsChanged = true; OnPropertyChanged(nameof(household_milestone_tracker)); } }

        EA.Draneto.Persistence.MissingPetTrackerData _missing_pet_tracker_data;
        [ProtoBuf.ProtoMember(28)]
        public EA.Draneto.Persistence.MissingPetTrackerData missing_pet_tracker_data { get => _missing_pet_tracker_data; set { if (object.Equals(_missing_pet_tracker_data, value)) return; _missing_pet_tracker_data = value; IsChanged = true; OnPropertyChanged(nameof(missing_pet_tracker_data)); } }

        EA.Draneto.Persistence.LaundryData _laundry_data;
        [ProtoBuf.ProtoMember(29)]
        public EA.Draneto.Persistence.LaundryData laundry_data { get => _laundry_data; set { if (object.Equals(_laundry_data, value)) return; _laundry_data = value; IsChanged = true; OnPropertyChanged(nameof(laundry_data)); } }

        EA.Draneto.Persistence.HolidayTracker _holiday_tracker;
        [ProtoBuf.ProtoMember(30)]
        public EA.Draneto.Persistence.HolidayTracker holiday_tracker { get => _holiday_tracker; set { if (object.Equals(_holiday_tracker, value)) return; _holiday_tracker = value; IsChanged = true; OnPropertyChanged(nameof(holiday_tracker)); } }

        [ProtoBuf.ProtoMember(31)]
        public global::System.Collections.Generic.List<EA.Draneto.Persistence.Delivery> deliveries { get; } = new global::System.Collections.Generic.List<EA.Draneto.Persistence.Delivery>();

        EA.Draneto.Persistence.ObjectPreferenceTracker _object_preference_tracker;
        [ProtoBuf.ProtoMember(32)]
        public EA.Draneto.Persistence.ObjectPreferenceTracker object_preference_tracker { get => _object_preference_tracker; set { if (object.Equals(_object_preference_tracker, value)) return; _object_preference_tracker = value; IsChanged = true; OnPropertyChanged(nameof(object_preference_tracker)); } }

        [ProtoBuf.ProtoMember(33)]
        public global::System.Collections.Generic.List<EA.Draneto.Persistence.CurrentBillDetail> current_bill_details { get; } = new global::System.Collections.Generic.List<EA.Draneto.Persistence.CurrentBillDetail>();

        [ProtoBuf.ProtoMember(34)]
        public global::System.Collections.Generic.List<EA.Draneto.Persistence.BillUtilitySettings> bill_utility_settings { get; } = new global::System.Collections.Generic.List<EA.Draneto.Persistence.BillUtilitySettings>();

        ulong? __pbn__repo_man_due_time;
        [ProtoBuf.ProtoMember(35)]
        public ulong repo_man_due_time { get => __pbn__repo_man_due_time.GetValueOrDefault(); set { if (repo_man_due_time == value) return; __pbn__repo_man_due_time = value; IsChanged = true; OnPropertyChanged(nameof(repo_man_due_time)); } }
        public bool ShouldSerializerepo_man_due_time() => __pbn__repo_man_due_time != null;
        public void Resetrepo_man_due_time() => __pbn__repo_man_due_time = null;

        /// <summary>
        /// Entries in this list read new_entry as true when it is unset, so an element that was
        /// never given a value reads as new.
        /// </summary>
        [ProtoBuf.ProtoMember(36)]
        public global::System.Collections.Generic.List<EA.Draneto.Persistence.SituationNewEntry> situation_new_entries { get; } = new global::System.Collections.Generic.List<EA.Draneto.Persistence.SituationNewEntry>();

        EA.Draneto.Persistence.GameplayScenarioTrackerData _gameplay_scenario_tracker;
        [ProtoBuf.ProtoMember(37)]
        public EA.Draneto.Persistence.GameplayScenarioTrackerData gameplay_scenario_tracker { get => _gameplay_scenario_tracker; set { if (object.Equals(_gameplay_scenario_tracker, value)) return; _gameplay_scenario_tracker = value; IsChanged = true; OnPropertyChanged(nameof(gameplay_scenario_tracker)); } }

        EA.Draneto.Persistence.PersistableStoryProgressionTracker _story_progression_tracker;
        [ProtoBuf.ProtoMember(38)]
        public EA.Draneto.Persistence.PersistableStoryProgressionTracker story_progression_tracker { get => _story_progression_tracker; set { if (object.Equals(_story_progression_tracker, value)) return; _story_progression_tracker = value; IsChanged = true; OnPropertyChanged(nameof(story_progression_tracker)); } }

        /// <summary>
        /// This amount and housing_costs_owed at tag 40 are stored separately from
        /// current_payment_owed at tag 6. This class computes no relation between them and never
        /// sums them.
        /// </summary>
        long? __pbn__non_housing_costs_owed;
        [ProtoBuf.ProtoMember(39)]
        public long non_housing_costs_owed { get => __pbn__non_housing_costs_owed.GetValueOrDefault(); set { if (non_housing_costs_owed == value) return; __pbn__non_housing_costs_owed = value; IsChanged = true; OnPropertyChanged(nameof(non_housing_costs_owed)); } }
        public bool ShouldSerializenon_housing_costs_owed() => __pbn__non_housing_costs_owed != null;
        public void Resetnon_housing_costs_owed() => __pbn__non_housing_costs_owed = null;

        long? __pbn__housing_costs_owed;
        [ProtoBuf.ProtoMember(40)]
        public long housing_costs_owed { get => __pbn__housing_costs_owed.GetValueOrDefault(); set { if (housing_costs_owed == value) return; __pbn__housing_costs_owed = value; IsChanged = true; OnPropertyChanged(nameof(housing_costs_owed)); } }
        public bool ShouldSerializehousing_costs_owed() => __pbn__housing_costs_owed != null;
        public void Resethousing_costs_owed() => __pbn__housing_costs_owed = null;

        /// <summary>
        /// The rent timers follow the same presence rules as the bill timers at tags 7 to 9. Once
        /// any value, 0 included, has been stored, Reset is the only way to make the tag absent
        /// again.
        /// </summary>
        ulong? __pbn__rent_late_timer;
        [ProtoBuf.ProtoMember(41)]
        public ulong rent_late_timer { get => __pbn__rent_late_timer.GetValueOrDefault(); set { if (rent_late_timer == value) return; __pbn__rent_late_timer = value; IsChanged = true; OnPropertyChanged(nameof(rent_late_timer)); } }
        public bool ShouldSerializerent_late_timer() => __pbn__rent_late_timer != null;
        public void Resetrent_late_timer() => __pbn__rent_late_timer = null;

        ulong? __pbn__rent_warning_timer;
        [ProtoBuf.ProtoMember(42)]
        public ulong rent_warning_timer { get => __pbn__rent_warning_timer.GetValueOrDefault(); set { if (rent_warning_timer == value) return; __pbn__rent_warning_timer = value; IsChanged = true; OnPropertyChanged(nameof(rent_warning_timer)); } }
        public bool ShouldSerializerent_warning_timer() => __pbn__rent_warning_timer != null;
        public void Resetrent_warning_timer() => __pbn__rent_warning_timer = null;
    }
}
