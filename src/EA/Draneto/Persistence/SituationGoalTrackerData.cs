/*
 * Describes the saved state of a situation's goals as protobuf-net messages.
 * SituationGoalTrackerData is the root: it holds chains, minor goals, an optional main goal and a
 * history of completed goals, all built from SituationGoalData. SituationGoalData can nest further
 * SituationGoalData as sub-goals, so a goal tree of any depth round-trips. Scalar members follow
 * one pattern: a nullable backing value where null means unset, a getter that reports a default, a
 * ShouldSerialize method protobuf-net consults before writing, and a Reset method that clears the
 * value. Every type keeps unknown fields in its extension data so they are written back on save.
 */
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// A single goal record in which only goal_type_id is required; each other scalar is skipped on
    /// save while unset.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SituationGoalData : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong __pbn__goal_type_id;
        /// <summary>
        /// Written on every save, 0 included, as 8 fixed bytes rather than a varint.
        /// </summary>
        [ProtoBuf.ProtoMember(1, DataFormat = ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
        public ulong goal_type_id
        {
            get => __pbn__goal_type_id;
            set
            {
                if (__pbn__goal_type_id == value)
                    return;
                __pbn__goal_type_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(goal_type_id));
            }
        }

        private ulong? __pbn__actor_id;
        [ProtoBuf.ProtoMember(2, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong actor_id
        {
            get => __pbn__actor_id ?? default(ulong);
            set
            {
                // Comparing against the getter means assigning 0 to an unset actor_id returns
                // here, so the field stays unset and is not written; any nonzero id sets it.
                if (actor_id == value)
                    return;
                __pbn__actor_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(actor_id));
            }
        }
        public bool ShouldSerializeactor_id() => __pbn__actor_id != null;
        public void Resetactor_id() => __pbn__actor_id = null;

        private uint? __pbn__count;
        /// <summary>
        /// count has no FixedSize, so it is written as a varint, and a count of 3 takes a single
        /// byte for its value.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public uint count
        {
            get => __pbn__count ?? default(uint);
            set
            {
                if (count == value)
                    return;
                __pbn__count = value;
                IsChanged = true;
                OnPropertyChanged(nameof(count));
            }
        }
        public bool ShouldSerializecount() => __pbn__count != null;
        /// <summary>
        /// Reset clears the backing field directly, so it neither sets IsChanged nor notifies, and
        /// the next save omits field 3.
        /// </summary>
        public void Resetcount() => __pbn__count = null;

        private bool? __pbn__completed;
        [ProtoBuf.ProtoMember(4)]
        public bool completed
        {
            get => __pbn__completed ?? default(bool);
            set
            {
                // Setting completed to false on a fresh goal does nothing and leaves field 4
                // absent; a goal set to true and then to false writes an explicit false.
                if (completed == value)
                    return;
                __pbn__completed = value;
                IsChanged = true;
                OnPropertyChanged(nameof(completed));
            }
        }
        public bool ShouldSerializecompleted() => __pbn__completed != null;
        public void Resetcompleted() => __pbn__completed = null;

        private ulong? __pbn__chain_id;
        [ProtoBuf.ProtoMember(5, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong chain_id
        {
            get => __pbn__chain_id ?? default(ulong);
            set
            {
                if (chain_id == value)
                    return;
                __pbn__chain_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(chain_id));
            }
        }
        public bool ShouldSerializechain_id() => __pbn__chain_id != null;
        public void Resetchain_id() => __pbn__chain_id = null;

        private byte[] __pbn__custom_data;
        [ProtoBuf.ProtoMember(6)]
        public byte[] custom_data
        {
            get => __pbn__custom_data;
            set
            {
                // Byte arrays do not override Equals, so this is a reference comparison: a new
                // array with the same bytes counts as a change and raises a notification, while
                // editing the stored array in place raises none.
                if (object.Equals(custom_data, value))
                    return;
                __pbn__custom_data = value;
                IsChanged = true;
                OnPropertyChanged(nameof(custom_data));
            }
        }
        public bool ShouldSerializecustom_data() => __pbn__custom_data != null;
        public void Resetcustom_data() => __pbn__custom_data = null;

        private bool? __pbn__locked;
        [ProtoBuf.ProtoMember(7)]
        public bool locked
        {
            get => __pbn__locked ?? default(bool);
            set
            {
                if (locked == value)
                    return;
                __pbn__locked = value;
                IsChanged = true;
                OnPropertyChanged(nameof(locked));
            }
        }
        public bool ShouldSerializelocked() => __pbn__locked != null;
        public void Resetlocked() => __pbn__locked = null;

        private ulong? __pbn__completed_time;
        /// <summary>
        /// completed_time, unlike the id fields around it, is not FixedSize and is written as a
        /// varint.
        /// </summary>
        [ProtoBuf.ProtoMember(8)]
        public ulong completed_time
        {
            get => __pbn__completed_time ?? default(ulong);
            set
            {
                if (completed_time == value)
                    return;
                __pbn__completed_time = value;
                IsChanged = true;
                OnPropertyChanged(nameof(completed_time));
            }
        }
        public bool ShouldSerializecompleted_time() => __pbn__completed_time != null;
        public void Resetcompleted_time() => __pbn__completed_time = null;

        private ulong? __pbn__target_id;
        /// <summary>
        /// target_id and secondary_target_id, like actor_id and chain_id, are FixedSize, so each
        /// costs 8 bytes when set, whatever its value.
        /// </summary>
        [ProtoBuf.ProtoMember(9, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong target_id
        {
            get => __pbn__target_id ?? default(ulong);
            set
            {
                if (target_id == value)
                    return;
                __pbn__target_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(target_id));
            }
        }
        public bool ShouldSerializetarget_id() => __pbn__target_id != null;
        public void Resettarget_id() => __pbn__target_id = null;

        private ulong? __pbn__secondary_target_id;
        [ProtoBuf.ProtoMember(10, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong secondary_target_id
        {
            get => __pbn__secondary_target_id ?? default(ulong);
            set
            {
                if (secondary_target_id == value)
                    return;
                __pbn__secondary_target_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(secondary_target_id));
            }
        }
        public bool ShouldSerializesecondary_target_id() => __pbn__secondary_target_id != null;
        public void Resetsecondary_target_id() => __pbn__secondary_target_id = null;

        /// <summary>
        /// sub_goals holds goals of this same type, which makes each goal the root of a tree; the
        /// list is created empty and filled in place, so it is never null.
        /// </summary>
        [ProtoBuf.ProtoMember(11)]
        public List<SituationGoalData> sub_goals { get; } = new List<SituationGoalData>();
    }

    /// <summary>
    /// Entry of completed_goals, wrapping a SituationGoalData together with an optional
    /// chosen_goal_set_type_id.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class CompletedSituationGoalData : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private SituationGoalData __pbn__situation_goal;
        [ProtoBuf.ProtoMember(1)]
        public SituationGoalData situation_goal
        {
            get => __pbn__situation_goal;
            set
            {
                // object.Equals first checks for the same reference and for nulls, then defers to
                // the goal's own Equals. Assigning null clears the goal, and a null goal is not
                // written.
                if (object.Equals(__pbn__situation_goal, value))
                    return;
                __pbn__situation_goal = value;
                IsChanged = true;
                OnPropertyChanged(nameof(situation_goal));
            }
        }

        private ulong? __pbn__chosen_goal_set_type_id;
        [ProtoBuf.ProtoMember(2, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong chosen_goal_set_type_id
        {
            get => __pbn__chosen_goal_set_type_id ?? default(ulong);
            set
            {
                if (chosen_goal_set_type_id == value)
                    return;
                __pbn__chosen_goal_set_type_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(chosen_goal_set_type_id));
            }
        }
        public bool ShouldSerializechosen_goal_set_type_id() => __pbn__chosen_goal_set_type_id != null;
        public void Resetchosen_goal_set_type_id() => __pbn__chosen_goal_set_type_id = null;
    }

    /// <summary>
    /// Chain entry of the tracker: three optional ids written as 8 fixed bytes each when set, plus
    /// a display position.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SituationGoalChainData : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__starting_goal_set_type_id;
        [ProtoBuf.ProtoMember(1, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong starting_goal_set_type_id
        {
            get => __pbn__starting_goal_set_type_id ?? default(ulong);
            set
            {
                if (starting_goal_set_type_id == value)
                    return;
                __pbn__starting_goal_set_type_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(starting_goal_set_type_id));
            }
        }
        public bool ShouldSerializestarting_goal_set_type_id() => __pbn__starting_goal_set_type_id != null;
        public void Resetstarting_goal_set_type_id() => __pbn__starting_goal_set_type_id = null;

        private ulong? __pbn__chosen_goal_set_type_id;
        [ProtoBuf.ProtoMember(2, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong chosen_goal_set_type_id
        {
            get => __pbn__chosen_goal_set_type_id ?? default(ulong);
            set
            {
                if (chosen_goal_set_type_id == value)
                    return;
                __pbn__chosen_goal_set_type_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(chosen_goal_set_type_id));
            }
        }
        public bool ShouldSerializechosen_goal_set_type_id() => __pbn__chosen_goal_set_type_id != null;
        public void Resetchosen_goal_set_type_id() => __pbn__chosen_goal_set_type_id = null;

        private ulong? __pbn__chain_id;
        [ProtoBuf.ProtoMember(3, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong chain_id
        {
            get => __pbn__chain_id ?? default(ulong);
            set
            {
                if (chain_id == value)
                    return;
                __pbn__chain_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(chain_id));
            }
        }
        public bool ShouldSerializechain_id() => __pbn__chain_id != null;
        public void Resetchain_id() => __pbn__chain_id = null;

        private int? __pbn__display_position;
        /// <summary>
        /// display_position reports -1 when unset, matching the DefaultValue attribute. Assigning
        /// -1 to an unset field therefore returns early and keeps it unset, while 0 or above sets
        /// it and makes ShouldSerialize true. An explicitly stored -1 is still written, and as a
        /// plain int varint a negative number costs ten bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(4), System.ComponentModel.DefaultValue(-1)]
        public int display_position
        {
            get => __pbn__display_position ?? -1;
            set
            {
                if (display_position == value)
                    return;
                __pbn__display_position = value;
                IsChanged = true;
                OnPropertyChanged(nameof(display_position));
            }
        }
        public bool ShouldSerializedisplay_position() => __pbn__display_position != null;
        public void Resetdisplay_position() => __pbn__display_position = null;
    }

    /// <summary>
    /// Root of the goal state: everything else in this file is reached from it through chains,
    /// minor_goals, main_goal and completed_goals.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SituationGoalTrackerData : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Values are written as their numbers, so renumbering a member changes what existing saves
        /// load as. STANDARD_GOAL_TRACKER (0) is also what goal_tracker_type reports when unset.
        /// </summary>
        [ProtoBuf.ProtoContract]
        public enum GoalTrackerType
        {
            STANDARD_GOAL_TRACKER = 0,
            DYNAMIC_GOAL_TRACKER = 1,
            SIMPLE_GOAL_TRACKER = 2,
            ACTIVITY_GOAL_TRACKER = 3,
        }

        private bool? __pbn__has_offered_goals;
        [ProtoBuf.ProtoMember(1)]
        public bool has_offered_goals
        {
            get => __pbn__has_offered_goals ?? default(bool);
            set
            {
                if (has_offered_goals == value)
                    return;
                __pbn__has_offered_goals = value;
                IsChanged = true;
                OnPropertyChanged(nameof(has_offered_goals));
            }
        }
        public bool ShouldSerializehas_offered_goals() => __pbn__has_offered_goals != null;
        public void Resethas_offered_goals() => __pbn__has_offered_goals = null;

        /// <summary>
        /// chains and minor_goals are get-only lists filled in place. Tags 3 and 4 come before tag
        /// 2 only in source order, because the tag number, not the declaration order, identifies
        /// each field in the stream.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public List<SituationGoalChainData> chains { get; } = new List<SituationGoalChainData>();

        [ProtoBuf.ProtoMember(4)]
        public List<SituationGoalData> minor_goals { get; } = new List<SituationGoalData>();

        private ulong? __pbn__inherited_target_id;
        [ProtoBuf.ProtoMember(2, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong inherited_target_id
        {
            get => __pbn__inherited_target_id ?? default(ulong);
            set
            {
                if (inherited_target_id == value)
                    return;
                __pbn__inherited_target_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(inherited_target_id));
            }
        }
        public bool ShouldSerializeinherited_target_id() => __pbn__inherited_target_id != null;
        public void Resetinherited_target_id() => __pbn__inherited_target_id = null;

        private SituationGoalData __pbn__main_goal;
        /// <summary>
        /// main_goal is a single optional nested goal that is not written while null; replacing it
        /// goes through the same object.Equals check as situation_goal.
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public SituationGoalData main_goal
        {
            get => __pbn__main_goal;
            set
            {
                if (object.Equals(__pbn__main_goal, value))
                    return;
                __pbn__main_goal = value;
                IsChanged = true;
                OnPropertyChanged(nameof(main_goal));
            }
        }

        /// <summary>
        /// Like the other lists here, edits to completed_goals bypass any setter and do not set the
        /// tracker's IsChanged.
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public List<CompletedSituationGoalData> completed_goals { get; } = new List<CompletedSituationGoalData>();

        private GoalTrackerType? __pbn__goal_tracker_type;
        /// <summary>
        /// With no value set, the getter reports STANDARD_GOAL_TRACKER, matching the DefaultValue.
        /// Assigning STANDARD to an unset tracker type does nothing, so it stays absent from the
        /// saved data until another type is set.
        /// </summary>
        [ProtoBuf.ProtoMember(7), System.ComponentModel.DefaultValue(GoalTrackerType.STANDARD_GOAL_TRACKER)]
        public GoalTrackerType goal_tracker_type
        {
            get => __pbn__goal_tracker_type ?? default(GoalTrackerType);
            set
            {
                if (goal_tracker_type == value)
                    return;
                __pbn__goal_tracker_type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(goal_tracker_type));
            }
        }
        public bool ShouldSerializegoal_tracker_type() => __pbn__goal_tracker_type != null;
        public void Resetgoal_tracker_type() => __pbn__goal_tracker_type = null;
    }
}
