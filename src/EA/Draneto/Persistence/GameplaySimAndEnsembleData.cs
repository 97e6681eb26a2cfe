/*
 * Defines protobuf-net message classes for per-sim gameplay records (whims, away actions,
 * favorites, spawn and unlock data) and for ensemble groupings, each of which is also a
 * ViewModelBase. Every property setter follows one pattern: compare the new value with the current
 * one, return early if they are equal, and otherwise store it, set IsChanged and call
 * OnPropertyChanged with the member name. Optional scalars keep a nullable backing field in which
 * null means absent, and paired ShouldSerialize and Reset methods let protobuf-net skip or clear
 * them. Message-typed members nest: GameplaySimData holds the whim tracker, away-action tracker
 * and favorites, and EnsembleServiceData holds a list of EnsembleData.
 */
using System;
using System.Collections.Generic;
using SolneNia.ViewModels;
using System.ComponentModel;
using ProtoBuf;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Groups the active whims, the recently completed whims and an array of whimset ids. The two
    /// lists are get-only references that protobuf-net fills in place when reading.
    /// </summary>
    [ProtoContract]
    public class WhimsetTrackerData : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds fields read from input whose numbers this class does not declare, so they can be
        /// written back out. It stays null until protobuf-net asks for it with createIfMissing set
        /// to true.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Plain array rather than a nullable wrapper. A null array writes no elements, and there
        /// is no separate ShouldSerialize method for it.
        /// </summary>
        private ulong[] active_whimset_guids_;

        /// <summary>
        /// Explicit implementation, so this is reachable only through an IExtensible reference. The
        /// field is passed by ref so that a newly created store can be assigned back into it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Field 4. Items are added to this list directly, which bypasses the setter pattern: such
        /// edits neither set IsChanged nor call OnPropertyChanged.
        /// </summary>
        [ProtoMember(4)]
        public List<WhimData> active_whims { get; } = new List<WhimData>();

        /// <summary>
        /// Field 5. Behaves like active_whims: list edits are not tracked by IsChanged.
        /// </summary>
        [ProtoMember(5)]
        public List<WhimData> recently_completed_whims { get; } = new List<WhimData>();

        [ProtoMember(6)]
        public ulong[] active_whimset_guids { 
            get => active_whimset_guids_;
            set
            {
                // Object.Equals on two arrays compares references, not contents. Assigning a new
                // array with identical values still counts as a change, while editing elements of
                // the current array never reaches this setter.
                if (Equals(active_whimset_guids_, value))
                    return;
                active_whimset_guids_ = value;
                // IsChanged is raised before OnPropertyChanged, so anything that call runs
                // synchronously can already read the flag as true.
                IsChanged = true;
                OnPropertyChanged("active_whimset_guids");
            }
        }

        /// <summary>
        /// One whim entry. Fields 1 and 2 are required, fields 3 to 5 are optional scalars with
        /// presence tracking, and field 6 is a nested message.
        /// </summary>
        [ProtoContract]
        public class WhimData : ViewModelBase, IExtensible
        {
            private IExtension __pbn__extensionData;
            /// <summary>
            /// Plain ulong because the field is marked IsRequired, which makes protobuf-net write
            /// it every time, even when it is 0.
            /// </summary>
            private ulong whimset_guid_;
            private SituationGoalData goal_data_;
            /// <summary>
            /// Nullable backing fields: null means the value was never read or set, and the public
            /// getters then return 0.
            /// </summary>
            private ulong? __pbn__duration;
            private uint? __pbn__index;
            private ulong? __pbn__whim_guid;
            /// <summary>
            /// Reference-typed, so null already means absent without a Nullable wrapper.
            /// </summary>
            private Commodity commodity_; 

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            [ProtoMember(1, IsRequired = true)]
            public ulong whimset_guid { 
                get => whimset_guid_;
                set
                {
                    if (whimset_guid_ == value)
                        return;
                    whimset_guid_ = value;
                    IsChanged = true;
                    OnPropertyChanged("whimset_guid");
                }
            }

            /// <summary>
            /// Required on the wire, but the setter still accepts null: assigning null over a value
            /// stores null and raises the change.
            /// </summary>
            [ProtoMember(2, IsRequired = true)]
            public SituationGoalData goal_data { 
                get => goal_data_;
                set
                {
                    if (Equals(goal_data_, value))
                        return;
                    goal_data_ = value;
                    IsChanged = true;
                    OnPropertyChanged("goal_data");
                }
            }

            [ProtoMember(3)]
            public ulong duration { 
                // Returns 0 when no value is present, so the getter alone cannot tell absent from
                // set-to-0. ShouldSerializeduration tells them apart.
                get => __pbn__duration ?? default;
                set
                {
                    // The check uses the getter, not the backing field. With __pbn__duration null,
                    // assigning 0 compares 0 == 0 and returns, so the field stays absent and is
                    // not written. Assigning 5 stores it and marks it present.
                    if (duration == value)
                        return;
                    __pbn__duration = value;
                    IsChanged = true;
                    OnPropertyChanged("duration");
                }
            }
            /// <summary>
            /// protobuf-net calls ShouldSerialize followed by the member name before writing that
            /// member, and skips the member when this returns false.
            /// </summary>
            public bool ShouldSerializeduration() => __pbn__duration != null;
            
            /// <summary>
            /// Clears presence directly and bypasses the setter, so IsChanged and OnPropertyChanged
            /// are left untouched.
            /// </summary>
            public void Resetduration() => __pbn__duration = null;
            
            [ProtoMember(4)]
            public uint index { 
                get => __pbn__index ?? default;
                set
                {
                    // Same getter-based comparison as duration. Once index holds 3, assigning 0
                    // stores 0 and keeps the field present, but from the unset state assigning 0
                    // does nothing.
                    if (index == value)
                        return;
                    __pbn__index = value;
                    IsChanged = true;
                    OnPropertyChanged("index");
                }
            }
            public bool ShouldSerializeindex() => __pbn__index != null;
            
            public void Resetindex() => __pbn__index = null;

            [ProtoMember(5)]
            public ulong whim_guid { 
                get => __pbn__whim_guid ?? default;
                set
                {
                    if (whim_guid == value)
                        return;
                    __pbn__whim_guid = value;
                    IsChanged = true;
                    OnPropertyChanged("whim_guid");
                }
            }
            public bool ShouldSerializewhim_guid() => __pbn__whim_guid != null;
            
            public void Resetwhim_guid() => __pbn__whim_guid = null;

            [ProtoMember(6)]
            public Commodity commodity { 
                get => commodity_;
                set
                {
                    // Static Object.Equals first checks reference identity and null, then defers
                    // to Commodity's own Equals. Without an override, that is reference equality.
                    if (Equals(commodity_, value))
                        return;
                    commodity_ = value;
                    IsChanged = true;
                    OnPropertyChanged("commodity");
                }
            }
        }
    }

    /// <summary>
    /// Two optional ids, both marked DataFormat.FixedSize. They are encoded as 8-byte fixed64
    /// values instead of varints, so every present value costs 8 bytes whatever its size.
    /// </summary>
    [ProtoContract]
    public class AwayActionData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__away_action_id;
        private ulong? __pbn__target_sim_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong away_action_id { 
            get => __pbn__away_action_id ?? default;
            set
            {
                // Setting 0 from the unset state leaves the id absent, by the same getter
                // comparison as in WhimData.duration.
                if (away_action_id == value)
                    return;
                __pbn__away_action_id = value;
                IsChanged = true;
                OnPropertyChanged("away_action_id");
            }
        }
        public bool ShouldSerializeaway_action_id() => __pbn__away_action_id != null;
        
        /// <summary>
        /// Clears only the backing field. The next read returns 0, and the id is omitted on the
        /// next write.
        /// </summary>
        public void Resetaway_action_id() => __pbn__away_action_id = null;

        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong target_sim_id { 
            get => __pbn__target_sim_id ?? default;
            set
            {
                if (target_sim_id == value)
                    return;
                __pbn__target_sim_id = value;
                IsChanged = true;
                OnPropertyChanged("target_sim_id");
            }
        }
        public bool ShouldSerializetarget_sim_id() => __pbn__target_sim_id != null;
        
        public void Resettarget_sim_id() => __pbn__target_sim_id = null;
    }

    /// <summary>
    /// Wraps a single optional AwayActionData message in field 1. A null away_action is simply not
    /// written.
    /// </summary>
    [ProtoContract]
    public class AwayActionTrackerData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private AwayActionData away_action_;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public AwayActionData away_action { 
            get => away_action_;
            set
            {
                // Assigning the same instance returns early. A different instance is compared
                // through Object.Equals, which uses AwayActionData's own Equals.
                if (Equals(away_action_, value))
                    return;
                away_action_ = value;
                IsChanged = true;
                OnPropertyChanged("away_action");
            }
        }
    }

    /// <summary>
    /// Holds only an array of recipe ids. Because of DataFormat.FixedSize, each id is written as
    /// fixed64.
    /// </summary>
    [ProtoContract]
    public class SimFavoriteData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong[] recipe_ids_;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong[] recipe_ids { 
            get => recipe_ids_;
            set
            {
                if (Equals(recipe_ids_, value))
                    return;
                recipe_ids_ = value;
                IsChanged = true;
                OnPropertyChanged("recipe_ids");
            }
        }
    }

    /// <summary>
    /// Per-sim gameplay message. Members are declared out of field-number order (17 after 21, 12
    /// and 22 after that), which does not matter to protobuf-net, since the ProtoMember number
    /// alone identifies each field on the wire.
    /// </summary>
    [ProtoContract]
    public class GameplaySimData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private WorldLocation location_;
        private ulong? __pbn__inventory_value;
        /// <summary>
        /// Message-typed fields such as this one use null for absent and have no ShouldSerialize
        /// method; protobuf-net writes them only when non-null.
        /// </summary>
        private ZoneTimeStamp zone_time_stamp_;
        private ulong? __pbn__additional_bonus_days;
        private SuperInteractionSaveState interaction_state_;
        private uint? __pbn__whim_bucks;
        private ulong? __pbn__spawn_point_id;
        private uint[] spawner_tags_;
        private uint? __pbn__spawn_point_option;
        private WhimsetTrackerData whim_tracker_;
        private ulong[] build_buy_unlocks_;
        private AwayActionTrackerData away_action_tracker_;
        private uint? __pbn__serialization_option;
        private ulong? __pbn__time_alive;
        /// <summary>
        /// Fully qualified because the type lives in EA.Draneto.Network, which the using directives
        /// do not import.
        /// </summary>
        private EA.Draneto.Network.ResourceKeyList build_buy_unlock_list_;
        private ulong? __pbn__old_household_id;
        private ulong? __pbn__premade_sim_template_id;
        private SimFavoriteData favorite_data_;
        /// <summary>
        /// The only optional string here. It is a reference type, so null marks absence directly.
        /// </summary>
        private string __pbn__creation_source_data;
        private ulong? __pbn__creation_source;
        private ulong? __pbn__gameplay_options;
        private ulong[] squad_members_;
        private ulong? __pbn__vehicle_id;
        private DevelopmentalMilestoneTrackerData developmental_milestone_tracker_;
        private bool? __pbn__premade_sim_fixup_completed;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public WorldLocation location { 
            get => location_;
            set
            {
                if (Equals(location_, value))
                    return;
                location_ = value;
                IsChanged = true;
                OnPropertyChanged("location");
            }
        }

        [ProtoMember(2)]
        public ulong inventory_value { 
            get => __pbn__inventory_value ?? default;
            set
            {
                // Compares through the getter. From the unset state, inventory_value = 0 is
                // ignored and ShouldSerializeinventory_value stays false.
                if (inventory_value == value)
                    return;
                __pbn__inventory_value = value;
                IsChanged = true;
                OnPropertyChanged("inventory_value");
            }
        }
        public bool ShouldSerializeinventory_value() => __pbn__inventory_value != null;
        
        public void Resetinventory_value() => __pbn__inventory_value = null;

        [ProtoMember(4)]
        public ZoneTimeStamp zone_time_stamp { 
            get => zone_time_stamp_;
            set
            {
                if (Equals(zone_time_stamp_, value))
                    return;
                zone_time_stamp_ = value;
                IsChanged = true;
                OnPropertyChanged("zone_time_stamp");
            }
        }

        [ProtoMember(5)]
        public ulong additional_bonus_days { 
            get => __pbn__additional_bonus_days ?? default;
            set
            {
                if (additional_bonus_days == value)
                    return;
                __pbn__additional_bonus_days = value;
                IsChanged = true;
                OnPropertyChanged("additional_bonus_days");
            }
        }
        public bool ShouldSerializeadditional_bonus_days() => __pbn__additional_bonus_days != null;
        
        public void Resetadditional_bonus_days() => __pbn__additional_bonus_days = null;

        [ProtoMember(6)]
        public SuperInteractionSaveState interaction_state { 
            get => interaction_state_;
            set
            {
                if (Equals(interaction_state_, value))
                    return;
                interaction_state_ = value;
                IsChanged = true;
                OnPropertyChanged("interaction_state");
            }
        }

        [ProtoMember(7)]
        public uint whim_bucks { 
            get => __pbn__whim_bucks ?? default;
            set
            {
                // whim_bucks is a uint encoded as a varint, so small counts take one or two bytes
                // on the wire.
                if (whim_bucks == value)
                    return;
                __pbn__whim_bucks = value;
                IsChanged = true;
                OnPropertyChanged("whim_bucks");
            }
        }
        public bool ShouldSerializewhim_bucks() => __pbn__whim_bucks != null;
        
        public void Resetwhim_bucks() => __pbn__whim_bucks = null;

        /// <summary>
        /// Field 8 uses fixed64 encoding like the other FixedSize ids. spawner_tags (field 9) and
        /// spawn_point_option (field 10) use the default varint encoding.
        /// </summary>
        [ProtoMember(8, DataFormat = DataFormat.FixedSize)]
        public ulong spawn_point_id { 
            get => __pbn__spawn_point_id ?? default;
            set
            {
                if (spawn_point_id == value)
                    return;
                __pbn__spawn_point_id = value;
                IsChanged = true;
                OnPropertyChanged("spawn_point_id");
            }
        }
        public bool ShouldSerializespawn_point_id() => __pbn__spawn_point_id != null;
        
        public void Resetspawn_point_id() => __pbn__spawn_point_id = null;

        [ProtoMember(9)]
        public uint[] spawner_tags { 
            get => spawner_tags_;
            set
            {
                // Reference comparison on arrays, as in active_whimset_guids: replacing with an
                // equal-content copy still raises the change.
                if (Equals(spawner_tags_, value))
                    return;
                spawner_tags_ = value;
                IsChanged = true;
                OnPropertyChanged("spawner_tags");
            }
        }

        [ProtoMember(10)]
        public uint spawn_point_option { 
            get => __pbn__spawn_point_option ?? default;
            set
            {
                if (spawn_point_option == value)
                    return;
                __pbn__spawn_point_option = value;
                IsChanged = true;
                OnPropertyChanged("spawn_point_option");
            }
        }
        public bool ShouldSerializespawn_point_option() => __pbn__spawn_point_option != null;
        
        public void Resetspawn_point_option() => __pbn__spawn_point_option = null;

        [ProtoMember(11)]
        public WhimsetTrackerData whim_tracker { 
            get => whim_tracker_;
            set
            {
                // Replacing the tracker instance raises the change here, but edits inside the
                // existing tracker only mark the tracker object itself.
                if (Equals(whim_tracker_, value))
                    return;
                whim_tracker_ = value;
                IsChanged = true;
                OnPropertyChanged("whim_tracker");
            }
        }

        /// <summary>
        /// Field 13 stores unlocks as a raw ulong array. Field 18 below holds a ResourceKeyList
        /// message, and this class keeps both independently.
        /// </summary>
        [ProtoMember(13)]
        public ulong[] build_buy_unlocks { 
            get => build_buy_unlocks_;
            set
            {
                if (Equals(build_buy_unlocks_, value))
                    return;
                build_buy_unlocks_ = value;
                IsChanged = true;
                OnPropertyChanged("build_buy_unlocks");
            }
        }

        [ProtoMember(14)]
        public AwayActionTrackerData away_action_tracker { 
            get => away_action_tracker_;
            set
            {
                if (Equals(away_action_tracker_, value))
                    return;
                away_action_tracker_ = value;
                IsChanged = true;
                OnPropertyChanged("away_action_tracker");
            }
        }

        /// <summary>
        /// DefaultValue declares 0, the same value the getter falls back to when the backing field
        /// is null.
        /// </summary>
        [ProtoMember(15), System.ComponentModel.DefaultValue((uint)0)]
        public uint serialization_option { 
            get => __pbn__serialization_option ?? default;
            set
            {
                if (serialization_option == value)
                    return;
                __pbn__serialization_option = value;
                IsChanged = true;
                OnPropertyChanged("serialization_option");
            }
        }
        public bool ShouldSerializeserialization_option() => __pbn__serialization_option != null;
        
        public void Resetserialization_option() => __pbn__serialization_option = null;

        /// <summary>
        /// DefaultValue 0 matches the getter's fallback for an absent time_alive.
        /// </summary>
        [ProtoMember(16), System.ComponentModel.DefaultValue((ulong)0)]
        public ulong time_alive { 
            get => __pbn__time_alive ?? default;
            set
            {
                if (time_alive == value)
                    return;
                __pbn__time_alive = value;
                IsChanged = true;
                OnPropertyChanged("time_alive");
            }
        }
        public bool ShouldSerializetime_alive() => __pbn__time_alive != null;
        
        public void Resettime_alive() => __pbn__time_alive = null;

        [ProtoMember(18)]
        public EA.Draneto.Network.ResourceKeyList build_buy_unlock_list { 
            get => build_buy_unlock_list_;
            set
            {
                if (Equals(build_buy_unlock_list_, value))
                    return;
                build_buy_unlock_list_ = value;
                IsChanged = true;
                OnPropertyChanged("build_buy_unlock_list");
            }
        }

        [ProtoMember(19, DataFormat = DataFormat.FixedSize)]
        public ulong old_household_id { 
            get => __pbn__old_household_id ?? default;
            set
            {
                if (old_household_id == value)
                    return;
                __pbn__old_household_id = value;
                IsChanged = true;
                OnPropertyChanged("old_household_id");
            }
        }
        public bool ShouldSerializeold_household_id() => __pbn__old_household_id != null;
        
        public void Resetold_household_id() => __pbn__old_household_id = null;

        [ProtoMember(20, DataFormat = DataFormat.FixedSize)]
        public ulong premade_sim_template_id { 
            get => __pbn__premade_sim_template_id ?? default;
            set
            {
                if (premade_sim_template_id == value)
                    return;
                __pbn__premade_sim_template_id = value;
                IsChanged = true;
                OnPropertyChanged("premade_sim_template_id");
            }
        }
        public bool ShouldSerializepremade_sim_template_id() => __pbn__premade_sim_template_id != null;
        
        public void Resetpremade_sim_template_id() => __pbn__premade_sim_template_id = null;

        [ProtoMember(21)]
        public SimFavoriteData favorite_data { 
            get => favorite_data_;
            set
            {
                if (Equals(favorite_data_, value))
                    return;
                favorite_data_ = value;
                IsChanged = true;
                OnPropertyChanged("favorite_data");
            }
        }

        /// <summary>
        /// The DefaultValue of an empty string matches what the getter returns when no value is
        /// present.
        /// </summary>
        [ProtoMember(17), System.ComponentModel.DefaultValue("")]
        public string creation_source_data { 
            // Returns an empty string when absent, so the getter never yields null, even right
            // after null is assigned.
            get => __pbn__creation_source_data ?? "";
            set
            {
                // Compares the raw backing field ordinally, unlike the numeric setters, which
                // compare through the getter. From the unset state, assigning an empty string
                // differs from null, so it is stored, IsChanged is set and
                // ShouldSerializecreation_source_data becomes true. Assigning null to a present
                // value clears presence and still raises the change.
                if (string.Equals(__pbn__creation_source_data, value, System.StringComparison.Ordinal))
                    return;
                __pbn__creation_source_data = value;
                IsChanged = true;
                OnPropertyChanged("creation_source_data");
            }
        }
        public bool ShouldSerializecreation_source_data() => __pbn__creation_source_data != null;
        
        public void Resetcreation_source_data() => __pbn__creation_source_data = null;

        /// <summary>
        /// Field 12 list, filled in place by protobuf-net. Adding or removing items does not pass
        /// through any setter, so IsChanged is not set by it.
        /// </summary>
        [ProtoMember(12)]
        public List<CollectionData> collection_data { get; } = new List<CollectionData>();

        /// <summary>
        /// Field 22. This list behaves like collection_data.
        /// </summary>
        [ProtoMember(22)]
        public List<BucksData> bucks_data { get; } = new List<BucksData>();

        [ProtoMember(23)]
        public ulong creation_source { 
            get => __pbn__creation_source ?? default;
            set
            {
                if (creation_source == value)
                    return;
                __pbn__creation_source = value;
                IsChanged = true;
                OnPropertyChanged("creation_source");
            }
        }
        public bool ShouldSerializecreation_source() => __pbn__creation_source != null;
        
        public void Resetcreation_source() => __pbn__creation_source = null;

        [ProtoMember(24)]
        public ulong gameplay_options { 
            get => __pbn__gameplay_options ?? default;
            set
            {
                if (gameplay_options == value)
                    return;
                __pbn__gameplay_options = value;
                IsChanged = true;
                OnPropertyChanged("gameplay_options");
            }
        }
        public bool ShouldSerializegameplay_options() => __pbn__gameplay_options != null;
        
        public void Resetgameplay_options() => __pbn__gameplay_options = null;

        [ProtoMember(25)]
        public ulong[] squad_members { 
            get => squad_members_;
            set
            {
                // An empty array and null are different references, so swapping one for the other
                // counts as a change.
                if (Equals(squad_members_, value))
                    return;
                squad_members_ = value;
                IsChanged = true;
                OnPropertyChanged("squad_members");
            }
        }

        [ProtoMember(26)]
        public ulong vehicle_id { 
            get => __pbn__vehicle_id ?? default;
            set
            {
                if (vehicle_id == value)
                    return;
                __pbn__vehicle_id = value;
                IsChanged = true;
                OnPropertyChanged("vehicle_id");
            }
        }
        public bool ShouldSerializevehicle_id() => __pbn__vehicle_id != null;
        
        public void Resetvehicle_id() => __pbn__vehicle_id = null;

        [ProtoMember(27)]
        public DevelopmentalMilestoneTrackerData developmental_milestone_tracker { 
            get => developmental_milestone_tracker_;
            set
            {
                if (Equals(developmental_milestone_tracker_, value))
                    return;
                developmental_milestone_tracker_ = value;
                IsChanged = true;
                OnPropertyChanged("developmental_milestone_tracker");
            }
        }

        /// <summary>
        /// Optional bool. The getter yields false when absent, and from that state assigning false
        /// is ignored. The field becomes present only when true is assigned, or when false is
        /// assigned after true.
        /// </summary>
        [ProtoMember(28)]
        public bool premade_sim_fixup_completed { 
            get => __pbn__premade_sim_fixup_completed ?? default;
            set
            {
                if (premade_sim_fixup_completed == value)
                    return;
                __pbn__premade_sim_fixup_completed = value;
                IsChanged = true;
                OnPropertyChanged("premade_sim_fixup_completed");
            }
        }
        public bool ShouldSerializepremade_sim_fixup_completed() => __pbn__premade_sim_fixup_completed != null;
        
        public void Resetpremade_sim_fixup_completed() => __pbn__premade_sim_fixup_completed = null;
    }

    /// <summary>
    /// Pairs a required lot id, which is always written, with an optional premade flag. The flag
    /// follows the same presence rule as premade_sim_fixup_completed.
    /// </summary>
    [ProtoContract]
    public class PremadeLotStatus : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong lot_id_;
        private bool? __pbn__is_premade;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public ulong lot_id { 
            get => lot_id_;
            set
            {
                // Direct comparison on the plain field: since lot_id_ starts at 0, assigning 0 to
                // a new instance does not raise a change.
                if (lot_id_ == value)
                    return;
                lot_id_ = value;
                IsChanged = true;
                OnPropertyChanged("lot_id");
            }
        }

        [ProtoMember(2)]
        public bool is_premade { 
            get => __pbn__is_premade ?? default;
            set
            {
                if (is_premade == value)
                    return;
                __pbn__is_premade = value;
                IsChanged = true;
                OnPropertyChanged("is_premade");
            }
        }
        public bool ShouldSerializeis_premade() => __pbn__is_premade != null;
        
        public void Resetis_premade() => __pbn__is_premade = null;
    }

    /// <summary>
    /// Container with one repeated field of EnsembleData messages. It has no setters of its own, so
    /// list edits never set IsChanged on this object.
    /// </summary>
    [ProtoContract]
    public class EnsembleServiceData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public List<EnsembleData> ensemble_datas { get; } = new List<EnsembleData>();
    }

    /// <summary>
    /// One ensemble: an optional type id and an array of sim ids, both encoded as fixed64.
    /// </summary>
    [ProtoContract]
    public class EnsembleData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__ensemble_type_id;
        private ulong[] sim_ids_;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong ensemble_type_id { 
            get => __pbn__ensemble_type_id ?? default;
            set
            {
                if (ensemble_type_id == value)
                    return;
                __pbn__ensemble_type_id = value;
                IsChanged = true;
                OnPropertyChanged("ensemble_type_id");
            }
        }
        public bool ShouldSerializeensemble_type_id() => __pbn__ensemble_type_id != null;
        
        public void Resetensemble_type_id() => __pbn__ensemble_type_id = null;

        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong[] sim_ids { 
            get => sim_ids_;
            set
            {
                // Replacing null with an empty array counts as a change and raises the
                // notification, although neither writes any element.
                if (Equals(sim_ids_, value))
                    return;
                sim_ids_ = value;
                IsChanged = true;
                OnPropertyChanged("sim_ids");
            }
        }
    }
}
